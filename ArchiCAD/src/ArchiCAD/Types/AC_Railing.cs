/*
 * Wraps a Base.AC_Railing as Grasshopper geometry: it draws preview meshes built from the value,
 * bakes brep geometry into a Rhino document as one group, and stores the value as a serialized
 * byte array. CreatePreview builds the meshes and grows the inherited bounding box, while breps
 * are built lazily on the first bake. ClearAcCaches drops both caches only when the element is
 * synchronized. Read replaces Value before the base reads, and Write records a version chunk and
 * the data before the base writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GH_IO.Serialization;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public sealed class AC_Railing : AC_Elem<Base.AC_Railing>
    {
        /// <summary>
        /// Brep cache, filled on the first access to Breps and reset by ClearAcCaches.
        /// </summary>
        private IEnumerable<Brep> mBreps;
        private IEnumerable<AC_Preview_Mesh> mMeshes;

        /// <summary>
        /// Generated on first use; if GenerateBrepPreview returns null the cache stays empty and
        /// generation runs again on the next access.
        /// </summary>
        private IEnumerable<Brep> Breps => mBreps ?? (mBreps = Value.GenerateBrepPreview());
        public override string TypeDescription => Resources.Resources.AC_Railing_Type_Description;
        public override string TypeName => Resources.Resources.AC_Railing_Type_Name;

        public AC_Railing() { }
        public AC_Railing(Base.AC_Railing elem) : base(elem) { }

        protected override void ClearAcCaches()
        {
            // Only a synchronized element drops its caches, so the next preview or bake
            // regenerates from Value; otherwise the cached geometry is kept.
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

            foreach (AC_Preview_Mesh mesh in mMeshes)
            {
                // Union grows the existing box, so after the loop it encloses every preview mesh.
                mBoundingBox.Union(mesh.GetBoundingBox(false));
            }
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid objGuid)
        {
            objGuid = Guid.Empty;

            if (Breps != null)
            {
                // Select is deferred, so the breps are added to the document when Groups.Add
                // enumerates the sequence, and they all go into one new group; objGuid stays
                // Guid.Empty.
                IEnumerable<Guid> breps = Breps.Select(brep => doc.Objects.AddBrep(brep, att));
                doc.Groups.Add(breps);
                return true;
            }

            return false;
        }

        public override void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
            // mMeshes is null until CreatePreview has run, or again after a synchronized cache
            // clear, and then nothing is drawn.
            if (mMeshes == null) return;
            foreach (AC_Preview_Mesh mesh in mMeshes) mesh.DrawMeshes(args);
        }

        public override void DrawViewportWires(GH_PreviewWireArgs args)
        {
            // Edges are drawn only when the central PreviewMeshEdges option is on.
            if (mMeshes == null || !CentralSettings.PreviewMeshEdges) return;
            foreach (AC_Preview_Mesh mesh in mMeshes) mesh.DrawWires(args);
        }

        public override IGH_Goo Duplicate()
        {
            return DuplicateGeometry();
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            // The copy starts with empty caches and regenerates its preview and breps from the
            // cloned value.
            return new AC_Railing(CloneValue());
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                byte[] data = reader.GetByteArray("AC_ElemData");
                Value = (Base.AC_Railing) AC_Utility.Object.Deserialize_File(data);
            }
            catch (Exception ex)
            {
                // Exact type comparison: only a NullReferenceException is reported as false, and
                // any other exception, even a derived type, is rethrown.
                if (ex.GetType() != typeof(NullReferenceException)) throw;
                return false;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            if (Value != null)
            {
                // The version comes from the value itself, so the stored chunk reflects the
                // element's own version numbers.
                writer.SetVersion("AC_Railing",
                                  new GH_IO.Types.GH_Version(Value.Version.Major, Value.Version.Minor,
                                                             Value.Version.Revision));

                writer.SetByteArray("AC_ElemData", AC_Utility.Object.Serialize_File(Value));
            }

            return base.Write(writer);
        }
    }
}
