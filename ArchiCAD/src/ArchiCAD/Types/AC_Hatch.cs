/*
 * Wraps a Base.AC_Hatch value as a Grasshopper element that is previewed as meshes and baked into
 * Rhino as grouped Breps. CreatePreview fills mMeshes and widens mBoundingBox, and the two Draw
 * methods render only what that call stored. The Brep set is built separately, on the first read
 * of Breps during a bake. ClearAcCaches drops both caches only while IsSynchronized is true, so
 * the next preview or bake regenerates them from Value.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    /// <summary>
    /// Wrapper Class for AC_Hatch Grasshopper "Elements"<para/>
    /// This class creates the grasshopper element <br/>
    /// </summary>
    public sealed class AC_Hatch : AC_Elem<Base.AC_Hatch>
    {
        private IEnumerable<Brep> mBreps = null;
        private IEnumerable<MeshPreview> mMeshes = null;

        /// <summary>
        /// Builds the Brep set on first read and keeps it; a null result is not stored, so every
        /// read calls GenerateBrepPreview again.
        /// </summary>
        private IEnumerable<Brep> Breps => mBreps ?? (mBreps = Value.GenerateBrepPreview());

        #region IGH_Element Implementation
        public override string TypeDescription => 
            Resources.Resources.AC_Hatch_Type_Description;
        public override string TypeName => 
            Resources.Resources.AC_Hatch_Type_Name;
        #endregion

        #region Constructors
        public AC_Hatch() { }
        public AC_Hatch(Base.AC_Hatch elem) : base(elem) { }
        #endregion

        #region Class Methods
        protected override void ClearAcCaches()
        {
            // Without synchronization the geometry caches survive, while the base caches are
            // cleared either way.
            if (IsSynchronized) {
                mBreps = null;
                mMeshes = null; 
            }
            base.ClearAcCaches();
        }

        protected override void CreatePreview() {
            mMeshes = Value.GenerateMeshPreview();
            foreach (MeshPreview meshPreview in mMeshes) {
                // Union only widens mBoundingBox; it is not reset before the loop.
                mBoundingBox.Union(meshPreview.GetBoundingBox(false));
            }
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            objGuid = Guid.Empty;
            if (Breps != null) {
                // Select is deferred, so each AddBrep runs while Groups.Add enumerates the ids,
                // and all the Breps land in one new group.
                var bGuids = Breps.Select(brep => doc.Objects.AddBrep(brep, att));
                doc.Groups.Add(bGuids);
                // True even for an empty Brep set; objGuid stays Guid.Empty because the result is
                // a group, not one object.
                return true;
            }
            return false;
        }
        #endregion

        #region Preview render
        public override void DrawViewportMeshes(GH_PreviewMeshArgs args) {
            if (mMeshes == null) { return; }
            foreach (MeshPreview meshPreview in mMeshes) {
                meshPreview.DrawMeshes(args);
            }
        }

        public override void DrawViewportWires(GH_PreviewWireArgs args) {
            // Edge wires also need the global PreviewMeshEdges setting to be on.
            if (mMeshes == null || !CentralSettings.PreviewMeshEdges) { return; }
            foreach (MeshPreview meshPreview in mMeshes) {
                meshPreview.DrawWires(args);
            }
        }
        #endregion

    }
}
