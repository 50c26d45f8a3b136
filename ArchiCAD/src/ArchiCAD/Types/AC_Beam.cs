/*
 * Wraps an ArchiCAD beam as Grasshopper geometric data. Meshes are built in CreatePreview for
 * viewport drawing and for growing the bounding box. Breps are built only on first bake.
 * ClearAcCaches drops both when the element is synchronized, so the next preview or bake
 * regenerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using ArchiCAD.Base;

using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class AC_Beam : AC_Elem<Base.AC_Beam>
    {
        private IEnumerable<Brep> mBreps;
        private IEnumerable<MeshPreview> mMeshes;

        private IEnumerable<Brep> Breps
        {
            get
            {
                // The Breps are generated on first read and then reused until ClearAcCaches resets
                // the field.
                return mBreps ?? (mBreps = Value.GenerateBrepPreview());
            }
        }

        public override string TypeDescription
        {
            get { return Resources.Resources.AC_Beam_Type_Description; }
        }

        public override string TypeName
        {
            get { return Resources.Resources.AC_Beam_Type_Name; }
        }

        public AC_Beam()
        {

        }

        public AC_Beam(Base.AC_Beam elem)
        : base(elem)
        {

        }

        protected override void ClearAcCaches()
        {
            // The caches are kept while the wrapper is not synchronized.
            if (IsSynchronized)
            {
                mMeshes = null; mBreps = null;
            }

            base.ClearAcCaches();
        }

        protected override void CreatePreview()
        {
            mMeshes = Value.GenerateMeshPreview();

            foreach (var m in mMeshes)
            {
                // Each preview mesh widens the inherited bounding box, so the box covers the union
                // of all meshes.
                mBoundingBox.Union(m.GetBoundingBox(false));
            }
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            objGuid = Guid.Empty;

            if (Breps != null)
            {
                // Select is lazy. AddBrep runs as Groups.Add enumerates it, so each Brep lands in
                // the document and in one new group. objGuid stays Guid.Empty.
                var objIds = Breps.Select(brep => doc.Objects.AddBrep(brep, att));
                doc.Groups.Add(objIds);
                return true;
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
            // Wires are drawn only when Grasshopper's mesh-edge preview setting is on and
            // CreatePreview has produced meshes.
            if (mMeshes == null || !Grasshopper.CentralSettings.PreviewMeshEdges)
                return;

            foreach (var mesh in mMeshes)
                mesh.DrawWires(args);
        }
    }
}
