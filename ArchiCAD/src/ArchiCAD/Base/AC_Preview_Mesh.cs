/*
 * Holds preview meshes keyed by display material and presents them to Grasshopper in three ways:
 * as one combined Brep, as a combined bounding box, and as shaded or wire drawings.
 */
using System.Collections.Generic;
using Grasshopper.Kernel;
using Rhino.Display;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    public sealed class AC_Preview_Mesh
    {
        private readonly IDictionary<AC_DisplayMaterial, Mesh> mMeshes;

        /// <summary>
        /// Each material's mesh is turned into a Brep and appended to one result. Meshes that
        /// CreateFromMesh cannot convert are skipped, so an empty dictionary gives an empty Brep.
        /// </summary>
        public Brep Brep
        {
            get
            {
                var brep = new Brep();
                foreach (var pair in mMeshes)
                {
                    var tempBrep = Brep.CreateFromMesh(pair.Value, true);
                    if (tempBrep != null)
                    {
                        brep.Append(tempBrep);
                    }
                }
                return brep;
            }
        }

        public AC_Preview_Mesh()
        {
            mMeshes = new Dictionary<AC_DisplayMaterial, Mesh>();
        }

        /// <summary>
        /// Keeps the caller's dictionary itself, so later changes the caller makes to it show up
        /// here.
        /// </summary>
        public AC_Preview_Mesh(IDictionary<AC_DisplayMaterial, Mesh> dictionary)
        {
            mMeshes = dictionary;
        }

        public AC_Preview_Mesh(Mesh mesh, AC_DisplayMaterial material) : this()
        {
            mMeshes.Add(material, mesh);
        }

        /// <summary>
        /// Starts unset and unions in the box of each mesh. With no meshes the result stays
        /// BoundingBox.Unset.
        /// </summary>
        public BoundingBox GetBoundingBox(bool accurate)
        {
            var MshBBox = BoundingBox.Unset;
            foreach (var mesh in mMeshes.Values)
            {
                MshBBox.Union(mesh.GetBoundingBox(accurate));
            }
            return MshBBox;
        }

        public void DrawMeshes(GH_PreviewMeshArgs args)
        {
            foreach (var pair in mMeshes)
            {
                // When Grasshopper supplies a material, it overrides the material stored in the
                // key.
                args.Pipeline.DrawMeshShaded(pair.Value, (args.Material ?? pair.Key.Material));
            }
        }

        public void DrawWires(GH_PreviewWireArgs args)
        {
            foreach (var pair in mMeshes)
            {
                args.Pipeline.DrawMeshWires(pair.Value, args.Color, args.Thickness);
            }
        }
    }
}
