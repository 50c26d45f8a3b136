/*
 * Wraps a Base.AC_Window as GDL element goo through AC_Elem_GDL, gives it resource-based type
 * texts, and releases its cached meshes and breps when the element caches are cleared.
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
    public sealed class AC_Window : AC_Elem_GDL<Base.AC_Window>
    {
        public AC_Window () { }

        public override string TypeDescription => Resources.Resources.AC_Window_Type_Description;
        public override string TypeName => Resources.Resources.AC_Window_Type_Name;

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
    }
}
