/*
 * Wraps a Base.AC_Hatch as reshapeable element goo, gives it resource-based type texts, and
 * releases its cached breps and meshes when the element caches are cleared.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Hatch : AC_Reshapeable<Base.AC_Hatch>
    {
        public AC_Hatch () { }

        public override string TypeDescription => Resources.Resources.AC_Hatch_Type_Description;
        public override string TypeName => Resources.Resources.AC_Hatch_Type_Name;

        /// <summary>
        /// The brep and mesh caches are dropped only when IsAcGeometryLoaded is true. The order
        /// does not matter, and the base clearing still runs in every case.
        /// </summary>
        protected override void ClearAcCaches ()
        {
            if ( IsAcGeometryLoaded ) {
                mBreps = null;
                mMeshes = null;
            }

            base.ClearAcCaches ();
        }
    }
}
