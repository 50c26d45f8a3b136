/*
 * Shows an ArchiCAD zone in Grasshopper as cached preview meshes and bakes it into Rhino as
 * grouped breps. CreatePreview fills the mesh cache after the base class clears caches. Breps are
 * built only when first needed for baking.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types; 

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using ArchiCAD.Resources;
using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public sealed class AC_Zone : AC_Elem<Base.AC_Zone>
    {
        private IEnumerable<Brep> mBreps;
        private IEnumerable<MeshPreview> mMeshes;

        /// <summary>
        /// Created on first use and reused until ClearAcCaches sets the field back to null.
        /// </summary>
        private IEnumerable<Brep> Breps => mBreps ?? (mBreps = Value.GenerateBrepPreview());
        public override string TypeDescription => Resources.Resources.AC_Zone_Type_Description;
        public override string TypeName => Resources.Resources.AC_Zone_Type_Name;

        public AC_Zone() : base() { }

        public AC_Zone(ArchiCAD.Base.AC_Zone elem) : base(elem)
        {
        }

        protected override void ClearAcCaches()
        {
            // Both caches are kept while the element is unsynchronized; the base call resets the
            // bounding box regardless.
            if (IsSynchronized)
            {
                mMeshes = null;
                mBreps = null;
            }

            base.ClearAcCaches();
        }

        protected override void CreatePreview()
        {
            mMeshes = Value.GenerateMeshPreview();
            // The bounding box grows by the box of every mesh, starting from the Unset state left
            // by cache clearing.
            foreach (var mesh in mMeshes)
                mBoundingBox.Union(mesh.GetBoundingBox(false));
        }

        // Used for baking
        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out System.Guid objGuid)
        {
            objGuid = System.Guid.Empty;
            if (Breps != null)
            {
                // Because Select is lazy, the breps reach the document only as the group call
                // walks the ids; objGuid is left empty since one bake makes several objects.
                IEnumerable<Guid> guids = Breps.Select(x => doc.Objects.AddBrep(x, att));
                doc.Groups.Add(guids);
                return true; // there's no proper group attribute
            }
            return false;
        }

        public override void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            if (mMeshes == null)
                return;
            foreach (var mesh in mMeshes)
                mesh.DrawMeshes(args);
        }

        public override void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Wires are skipped when there are no meshes or when mesh edges are turned off in the
            // settings.
            if (mMeshes == null || !CentralSettings.PreviewMeshEdges) return;
            foreach (var mesh in mMeshes)
                mesh.DrawWires(args);
        }
    }
}
