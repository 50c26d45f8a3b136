/*
 * Wraps a Base.AC_Morph as Grasshopper element goo with resource-based names. It releases its mesh
 * and brep caches on clearing and duplicates itself by cloning the wrapped element into a new
 * wrapper.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Morph : AC_Elem<Base.AC_Morph>
    {
        public AC_Morph () { }
        /// <summary>
        /// Used by DuplicateGeometry to wrap a cloned element.
        /// </summary>
        public AC_Morph ( Base.AC_Morph elem ) : base ( elem ) { }

        public override string TypeDescription => Resources.Resources.AC_Morph_Type_Description;
        public override string TypeName => Resources.Resources.AC_Morph_Type_Name;

        /// <summary>
        /// The mesh and brep caches are dropped only when IsAcGeometryLoaded is true, but the base
        /// clearing runs in every case.
        /// </summary>
        protected override void ClearAcCaches ()
        {
            if ( IsAcGeometryLoaded ) {
                mMeshes = null;
                mBreps = null;
            }

            base.ClearAcCaches ();
        }

        /// <summary>
        /// The copy is built from CloneValue's result through the element constructor, so the
        /// caller gets a new AC_Morph instance rather than this one.
        /// </summary>
        public override IGH_GeometricGoo DuplicateGeometry ()
        {
            return new AC_Morph ( CloneValue () );
        }
    }
}
