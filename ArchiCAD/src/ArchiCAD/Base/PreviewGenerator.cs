using ArchiCAD.Metrics;
using ArchiCAD.Model;
using ArchiCAD.Model.Geometry;
using Grasshopper.Kernel;
using Newtonsoft.Json;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ArchiCAD.Base
{
    /// <summary>
    /// Object used to create the preview of an archicad object in Grasshopper.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class PreviewGenerator
    {
        /// <summary>
        /// The associated 3D model.
        /// </summary>
        private Model3D Model { get; }

        /// <summary>
        /// Build a <see cref="PreviewGenerator"/> from a <see cref="Model3D"/>.<br/>
        /// </summary>
        /// <param name="model">The 3D model to preview.</param>
        public PreviewGenerator(Model3D model)
        {
            // A null model is rejected here, so every Generate method can use Model without a null
            // check.
            Model = model ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// Create a collection of <see cref="Brep"/> form a 3d model.
        /// </summary>
        public IEnumerable<Brep> GenerateBreps()
        {
            try
            {
                // Select is lazy, so exceptions thrown while building the Breps surface when the
                // result is enumerated and are not caught here. Only GenerateMeshes itself runs
                // inside this try.
                return GenerateMeshes().Select(mesh => mesh.Brep);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Generate a collection of <see cref="MeshPreview"/> for the 3d model.
        /// </summary>
        public IEnumerable<MeshPreview> GenerateMeshes()
        {
            var bodies = Model.Bodies;
            if (bodies == null) return Enumerable.Empty<MeshPreview>();

            List<MeshPreview> meshList = new List<MeshPreview>();
            foreach (MeshData data in bodies)
            {
                List<Point3d> points = data.Points.Select(Converter.ToGHPoint).ToList();
                IDictionary<AC_DisplayMaterial, Mesh> dict = new Dictionary<AC_DisplayMaterial, Mesh>();
                foreach (MeshData.Polygon polygon in data.Polygons)
                {
                    Mesh m = CreateMesh(polygon, points);

                    // A material index of -1 means the polygon has no material, so the default
                    // display material is used. Polygons that share a material are appended into
                    // one mesh, so each material is drawn once.
                    AC_DisplayMaterial material = polygon.Material == -1? new AC_DisplayMaterial(AC_Utility.Material) : new AC_DisplayMaterial(data.Materials[polygon.Material]);
                    // Grouping relies on AC_DisplayMaterial equality; if equal materials did not
                    // compare equal, each polygon would get its own entry.
                    if (dict.ContainsKey(material))
                    {
                        dict[material].Append(m);
                    }
                    else
                    {
                        dict.Add(material, m);
                    }
                }
                meshList.Add(new MeshPreview(dict));
            }

            return meshList;
        }

        /// <summary>
        /// Generate list of Brep of the 3d model depending on surface type.
        /// </summary>
        public IEnumerable<Brep> GenerateSurfaceTypeBreps(int surfaceType)
        {
            var bodies = Model.Bodies;
            if (bodies == null) return Enumerable.Empty<Brep>();

            List<Brep> breps = new List<Brep>();

            try
            {
                foreach (MeshData data in bodies)
                {
                    List<Point3d> points = data.Points.Select(Converter.ToGHPoint).ToList();
                    Mesh mesh = new Mesh();

                    foreach (MeshData.Polygon polygon in data.Polygons)
                    {
                        // Polygons of other surface types are skipped. A body with none of the
                        // requested type gives an empty mesh, and CreateFromMesh may then return
                        // null, which is skipped.
                        if(polygon.SurfaceType == surfaceType)
                        {
                            mesh.Append(CreateMesh(polygon, points));
                        }
                        
                    }

                    Brep brep = Brep.CreateFromMesh(mesh, true);
                    if (brep != null)
                    {
                        breps.Add(brep);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure discards every Brep built so far and returns null rather than an
                // empty list.
                return null;
            }

            return breps;

        }

        /// <summary>
        /// Builds a collection <see cref="Curve"/> of the 3d model.
        /// </summary>
        public IEnumerable<Curve> GenerateCurves()
        {
            CurveData model = Model.Curve;
            if (model == null) return null;

            var points = model.Points.Select(p => Converter.ToGHPoint(p)).ToList();
            // A segment with a tangent becomes an arc from start point, start tangent and end
            // point; otherwise it is a straight line. The index pairs refer to the shared point
            // list.
            return Curve.JoinCurves(model.Segments.Select(s => s.Tangent.HasValue
                                ? (Curve)new ArcCurve(new Arc(points[s.BegIdx], Converter.ToGHVector(s.Tangent.Value), points[s.EndIdx]))
                                : (Curve)new LineCurve(new Line(points[s.BegIdx], points[s.EndIdx]))));
        }

        /// <summary>
        /// Builds a 3d nurbs curve.
        /// </summary>
        public Curve GenerateSpline()
        {
            SplineData model = Model.Spline;
            if (model == null) return null;

            // The NURBS curve is created non-rational, so control point weights are not set.
            NurbsCurve spline = new NurbsCurve(3, false, model.Order, model.Points.Count);

            for (int i = 0; i < model.Points.Count; i++)
                spline.Points.SetPoint(i, Converter.ToGHPoint(model.Points[i]));

            // Remove non-clamped knots
            for (int i = 1; i < model.Knots.Count - 1; ++i)
                spline.Knots[i - 1] = model.Knots[i];

            return spline;
        }

        /// <summary>
        /// Builds a 3d bounding box.
        /// </summary>
        public Box GenerateBox()
        {
            if (Model.Box == null)
                return Box.Unset;

            // BoundingBox orders the two corners, so P1 and P2 may be given in any order.
            return new Box(new BoundingBox(Converter.ToGHPoint(Model.Box.P1), Converter.ToGHPoint(Model.Box.P2)));
        }

        /// <summary>
        /// Creates a 3d text entity.
        /// </summary>
        public TextEntity GenerateText()
        {
            TextData model = Model.Text;
            if (model == null) return null;

            var txt = new TextEntity
            {
                ParentDimensionStyle = new DimensionStyle { Id = Guid.NewGuid() },
                RichText = model.Content,
                Font = new Font(model.Name),
                DrawForward = model.AlwaysReadable,
                TextRotationRadians = model.RotationAngle,
                TextHeight = model.Size,
                Plane = new Plane(Converter.ToGHPoint(model.Position), Vector3d.ZAxis)
            };

            // FaceBits is a bit mask: 1 is bold, 2 is italic and 4 is underline, and any
            // combination is allowed.
            txt.SetBold((model.FaceBits & 1    ) == 1);
            txt.SetItalic((model.FaceBits & 2  ) == 2);
            txt.SetUnderline((model.FaceBits & 4) == 4);

            return txt;
        }

        /// <summary>
        /// Create a mesh representing a polygon.
        /// </summary>
        /// <param name="polygon">An archicad polygon.</param>
        /// <param name="points">The points of the polygon.</param>
        private Mesh CreateMesh(MeshData.Polygon polygon, List<Point3d> points)
        {

            Mesh m = new Mesh();
            // Vertices are copied per polygon in index order, so face indices below are local
            // (0..n-1) and not indices into the shared point list.
            IEnumerable<Point3d> collection = polygon.Indexes.Select(p => points[p]);
            m.Vertices.AddVertices(collection);

            // Normals are added in vertex order. They match only if the polygon has one normal per
            // index.
            IEnumerable<Vector3f> normals = polygon.Normals.Select(normal => new Vector3f(normal.X, normal.Y, normal.Z));
            m.Normals.AddRange(normals.ToArray());

            CreateFaces(polygon, m);

            return m;
        }

        /// <summary>
        /// Create faces of ab archicad polygon.
        /// </summary>
        /// <param name="polygon">An archicad polygon.</param>
        /// <param name="mesh">The mesh representing the polygon.</param>
        private void CreateFaces(MeshData.Polygon polygon, Mesh mesh)
        {
            // Polygons with fewer than three indices get no faces. Polygons with more than four
            // are fan-triangulated from vertex 0, which is correct only for convex polygons. For
            // example, 6 vertices give the triangles (0,1,2), (0,2,3), (0,3,4) and (0,4,5).
            if (polygon.Indexes.Count == 3)
            {
                mesh.Faces.AddFace(0, 1, 2);
            }
            else if (polygon.Indexes.Count == 4)
            {
                mesh.Faces.AddFace(0, 1, 2, 3);
            }
            else if (polygon.Indexes.Count > 4)
            {
                for (var n = 1; n < polygon.Indexes.Count - 1; n++)
                {
                    mesh.Faces.AddFace(0, n, n + 1);
                }
            }
        }
    }

    /// <summary>
    /// Represent an archicad mesh.
    /// </summary>
    public sealed class MeshPreview
    {
        /// <summary>
        /// An associated dictionary of <see cref="Mesh"/> and <see cref="AC_DisplayMaterial"/>.
        /// </summary>
        private IDictionary<AC_DisplayMaterial, Mesh> Meshes { get; } = new Dictionary<AC_DisplayMaterial, Mesh>();

        /// <summary>
        /// Create a brep from the list of mesh.
        /// </summary>
        public Brep Brep
        {
            get
            {
                // Each material mesh becomes its own Brep appended into one, so the result may
                // have several disjoint pieces. Meshes that fail to convert are dropped.
                Brep brep = new Brep();
                foreach (KeyValuePair<AC_DisplayMaterial, Mesh> kp in Meshes)
                {
                    Brep b = Brep.CreateFromMesh(kp.Value, true);
                    if(b != null)
                    {
                        brep.Append(b);
                    }
                }
                
                return brep;
            }
        }

        /// <summary>
        /// Create an <see cref="MeshPreview"/> from a dictionary of <see cref="Mesh"/> and <see cref="AC_DisplayMaterial"/>.
        /// </summary>
        /// <param name="dictionary">The associated dictionary of <see cref="Mesh"/> and <see cref="AC_DisplayMaterial"/>.</param>
        public MeshPreview(IDictionary<AC_DisplayMaterial, Mesh> dictionary)
        {
            // The dictionary is stored by reference, so changes made by the caller afterwards show
            // up in this preview.
            Meshes = dictionary;
        }

        /// <summary>
        /// Create an <see cref="MeshPreview"/> from a mesh and a material.
        /// </summary>
        /// <param name="mesh">A mesh.</param>
        /// <param name="material">The material of the mesh.</param>
        public MeshPreview(Mesh mesh, AC_DisplayMaterial material)
        {
            Meshes.Add(material, mesh);
        }

        /// <summary>
        /// Get the <see cref="BoundingBox"/> of the <see cref="MeshPreview"/>.
        /// </summary>
        /// <param name="accurate">Whether to compute an accurate bounding box.</param>
        public BoundingBox GetBoundingBox(bool accurate)
        {
            BoundingBox bbox = BoundingBox.Unset;
            foreach (Mesh m in Meshes.Values)
            {
                // Starting from Unset, Union takes the first valid box, so an empty preview
                // returns Unset.
                bbox.Union(m.GetBoundingBox(accurate));
            }

            return bbox;
        }

        /// <summary>
        /// Draw all the meshes of the <see cref="MeshPreview"/>.
        /// </summary>
        /// <param name="args">The associated preview arguments.</param>
        public void DrawMeshes(GH_PreviewMeshArgs args)
        {
            foreach (KeyValuePair<AC_DisplayMaterial, Mesh> kp in Meshes)
            {
                // A material set on the preview arguments (for example, selection highlighting)
                // overrides every per-material colour.
                args.Pipeline.DrawMeshShaded(kp.Value, args.Material ?? kp.Key.Material);
            }
        }

        /// <summary>
        /// Draw all the mesh wires of the <see cref="MeshPreview"/>
        /// </summary>
        /// <param name="args">The associated preview arguments.</param>
        public void DrawWires(GH_PreviewWireArgs args)
        {
            foreach (KeyValuePair<AC_DisplayMaterial, Mesh> kp in Meshes)
            {
                args.Pipeline.DrawMeshWires(kp.Value, args.Color, args.Thickness);
            }
        }
    }
}
