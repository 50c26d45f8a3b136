/*
 * Builds a Morph element from an optional curve, an optional mesh and optional settings, read from
 * inputs 1, 2 and 3, and sends it out on output 0. A curve adds its division points, with
 * near-duplicates removed, and a chain of edges between them. A mesh then appends its welded
 * vertices, its edges, one polygon per triangle and one normal per face, with every index shifted
 * past what the curve added. Polygon edge references are one-based and signed, and they match
 * Edges only because the mesh edges are appended after the curve edges. Combine and IsSmoothEdge
 * support the mesh step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Creates a Morph element.
    /// </summary>
    public sealed class AC_MorphComponent : AC_Component
    {
        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.Morph; }
        }

        /// <summary>
        /// Gets the unique ID for this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            // This GUID identifies the component in saved Grasshopper files, so it must stay the
            // same.
            get { return new Guid("{4CB98F5D-1117-4464-87CE-C0501D9782CD}"); }
        }

        /// <summary>
        /// Write stores this version; Read accepts major version 1 but reads nothing further for
        /// it.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_MorphComponent"/> class.
        /// </summary>
        public AC_MorphComponent() : base(Resources.Resources.AC_Morph_ToString_Morph, Resources.Resources.AC_Morph_ToString_Morph, Resources.Resources.AC_MorphComponent_AC_MorphComponent_Create_an_ARCHICAD_Morph_defined_by_a_mesh_or_a_curve_geometry_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Design)
        {
        }

        /// <summary>
        /// Packs two indices into one dictionary key: the low 16 bits of a fill the low half and
        /// the low 16 bits of b fill the high half. For example, Combine(3, 5) = 3 | (5 &lt;&lt;
        /// 16) = 327683. Indices of 65536 or more lose their upper bits, so Combine(65537, 0)
        /// equals Combine(1, 0).
        /// </summary>
        private int Combine(int a, int b)
        {
            return (a & 0xffff) | ((b & 0xffff) << 16);
        }

        /// <summary>
        /// Decides whether topology edge e is smooth by comparing vertex normals on its two sides.
        /// A naked edge with one face is not smooth. An edge with no faces or more than two faces
        /// keeps the default of true. With exactly two faces, the edge is smooth only when both
        /// faces carry equal normals at each end, as they do when both faces use the same mesh
        /// vertex there.
        /// </summary>
        private bool IsSmoothEdge(Mesh meshTopo, int e)
        {
            bool isSmooth = true;

            int[] faces = meshTopo.TopologyEdges.GetConnectedFaces(e);
            if (faces.Length == 1)
            {
                isSmooth = false;
            }

            if (faces.Length == 2)
            {
                Vector3f f1v1 = new Vector3f(), f1v2 = new Vector3f(), f2v1 = new Vector3f(), f2v2 = new Vector3f();

                // Checks the four corner slots A to D of both faces; a triangle repeats C in D, so
                // that corner is simply checked twice.
                for (int i = 0; i < 4; i++)
                {
                    MeshFace face1 = meshTopo.Faces[faces[0]];
                    MeshFace face2 = meshTopo.Faces[faces[1]];

                    int v = 0;
                    switch (i)
                    {
                        default: break; case 0: v = face1.A; break; case 1: v = face1.B; break; case 2: v = face1.C; break; case 3: v = face1.D; break;
                    }

                    if (meshTopo.TopologyVertices.TopologyVertexIndex(v) == meshTopo.TopologyEdges.GetTopologyVertices(e).I)
                    {
                        f1v1 = meshTopo.Normals[v];
                    }
                    else if (meshTopo.TopologyVertices.TopologyVertexIndex(v) == meshTopo.TopologyEdges.GetTopologyVertices(e).J)
                    {
                        f1v2 = meshTopo.Normals[v];
                    }

                    switch (i)
                    {
                        default: break; case 0: v = face2.A; break; case 1: v = face2.B; break; case 2: v = face2.C; break; case 3: v = face2.D; break;
                    }

                    if (meshTopo.TopologyVertices.TopologyVertexIndex(v) == meshTopo.TopologyEdges.GetTopologyVertices(e).I)
                    {
                        f2v1 = meshTopo.Normals[v];
                    }
                    else if (meshTopo.TopologyVertices.TopologyVertexIndex(v) == meshTopo.TopologyEdges.GetTopologyVertices(e).J)
                    {
                        f2v2 = meshTopo.Normals[v];
                    }
                }

                // Components are compared exactly, with no tolerance, so normals that differ only
                // by rounding count as a crease.
                isSmooth = f1v1.X == f2v1.X && f1v1.Y == f2v1.Y && f1v1.Z == f2v1.Z && f1v2.X == f2v2.X && f1v2.Y == f2v2.Y && f1v2.Z == f2v2.Z;
            }

            return isSmooth;
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Holds references to the input parameters and can be used to set references for defined output parameters.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            try
            {
                AC_Morph tMorph = new AC_Morph(new MorphManaged(InstanceGuid.ToString(), string.Empty, RunCount));
                // Inputs 1 to 3 below assume that the base registration adds exactly one input
                // ahead of them.
                base.SolveInstance(DA);

                GH_Curve crv = null;
                if (DA.GetData(1, ref crv))
                {
                    int index = tMorph.Value.Points.Count;
                    // Points closer than the active document's absolute tolerance are merged, so a
                    // repeated end point is dropped if the split returns one.
                    List<Point3d> points = Utility.Geometry.SplitCurveToPoints(crv.Value);

                    points = Point3d.CullDuplicates(points, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance).ToList();

                    foreach (Point3d point in points)
                    {
                        tMorph.Value.Points.Add(Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC(point)));
                    }

                    // Consecutive points are joined and shifted by index: four points at index 0
                    // give edges (0,1), (1,2) and (2,3).
                    for (int i = 1; i < points.Count; i++)
                    {
                        tMorph.Value.Edges.Add(new EdgeManaged(i - 1 + index, i + index, false));
                    }

                    if (crv.Value.IsClosed)
                    {
                        // A closed curve also gets an edge between its first and last points,
                        // (0,3) in that example.
                        tMorph.Value.Edges.Add(new EdgeManaged(index, points.Count - 1 + index, false));
                    }
                }

                GH_Mesh mesh = null;
                if (DA.GetData(2, ref mesh))
                {
                    List<EdgeManaged> totalEdges = new List<EdgeManaged>();
                    // Works on a duplicate so that triangulating it and computing normals leave
                    // the input mesh unchanged.
                    mesh = new GH_Mesh(mesh.Value.DuplicateMesh());

                    // After this every face is a triangle, and vertex normals are computed for
                    // IsSmoothEdge.
                    mesh.Value.Faces.ConvertQuadsToTriangles();
                    mesh.Value.Normals.ComputeNormals();

                    // These offsets record what the curve already added, so mesh points and edges
                    // are numbered after the curve's.
                    int pointOffset = tMorph.Value.Points.Count;
                    int edgeOffset = tMorph.Value.Edges.Count;

                    // Points come from topology vertices, which merge coincident mesh vertices, so
                    // the corner and edge indices below go through TopologyVertexIndex or the ends
                    // of topology edges.
                    foreach (Point3f point in mesh.Value.TopologyVertices)
                    {
                        tMorph.Value.Points.Add(Utility.Geometry.Point_ToAC(Utility.Geometry.Convert_ToAC((Point3d)point)));
                    }

                    Mesh meshTopo = mesh.Value;
                    Dictionary<int, EdgeManaged> edgeCache = new Dictionary<int, EdgeManaged>();
                    Dictionary<int, int> edgeCacheIndices = new Dictionary<int, int>();

                    // First pass: an edge with up to four faces adds exactly one totalEdges entry,
                    // in order. That keeps totalEdges[a] as topology edge a, so the polygon loop
                    // can use raw topology edge indices.
                    for (int a = 0; a < meshTopo.TopologyEdges.Count; a++)
                    {
                        int faceCount = 0;
                        int faceIndex = -1;
                        int edgeStart = -1;
                        bool hidden = false;

                        // Both ends are shifted by pointOffset, and smoothness stays false until
                        // it is checked below.
                        EdgeManaged edge = new EdgeManaged(meshTopo.TopologyEdges.GetTopologyVertices(a).I + pointOffset, meshTopo.TopologyEdges.GetTopologyVertices(a).J + pointOffset, false);

                        // faceIndex and edgeStart trail the last two connected faces, and
                        // faceCount resets when a third face is reached. For faces f0, f1, f2, the
                        // entry is added to totalEdges at f2 and hidden turns true; after the loop
                        // faceIndex is f1 and edgeStart is f2.
                        for (int b = 0; b < meshTopo.TopologyEdges.GetConnectedFaces(a).Length; b++)
                        {
                            if (b == 0)
                            {
                                faceIndex = meshTopo.TopologyEdges.GetConnectedFaces(a)[b];
                                edgeStart = faceIndex;
                            }
                            else
                            {
                                // Switch faces.
                                faceIndex = edgeStart;
                                edgeStart = meshTopo.TopologyEdges.GetConnectedFaces(a)[b];
                            }

                            if (faceCount >= 2)
                            {
                                faceCount = 0;

                                // A hidden edge has been found and cached.
                                edge.isSmooth = IsSmoothEdge(meshTopo, a);

                                if (!hidden) totalEdges.Add(edge); else { edgeCache.Add(Combine(faceIndex, a), edge); edgeCache.Add(Combine(edgeStart, a), edge); }
                                hidden = true;
                            }

                            faceCount++;
                        }

                        // An edge whose last pair holds two faces gets its smoothness here; a
                        // naked edge keeps false.
                        if (faceCount == 2)
                        {
                            edge.isSmooth = IsSmoothEdge(meshTopo, a);
                        }

                        // An edge with three or more faces is also cached under Combine(faceIndex,
                        // a) and Combine(edgeStart, a), the keys (f1, a) and (f2, a) in the trace
                        // above, and both keys point at the same EdgeManaged object.
                        if (!hidden) totalEdges.Add(edge); else { edgeCache.Add(Combine(faceIndex, a), edge); edgeCache.Add(Combine(edgeStart, a), edge); }
                    }

                    // Add hidden edges to the face.
                    foreach (KeyValuePair<int, EdgeManaged> edge in edgeCache)
                    {
                        // Each cache key gets its own appended entry, so a cached edge appears
                        // once more in totalEdges per key. edgeCacheIndices records that position
                        // for the polygon loop.
                        if (!edgeCacheIndices.ContainsKey(edge.Key))
                        {
                            totalEdges.Add(edge.Value);
                            edgeCacheIndices.Add(edge.Key, totalEdges.Count - 1);
                        }
                    }

                    // Add faces.
                    for (int a = 0; a < mesh.Value.Faces.Count; a++)
                    {
                        PolygonManaged polygon = new PolygonManaged();

                        MeshFace face = mesh.Value.Faces[a];
                        bool[] faceIndex;
                        // Returns the face's topology edges, with one orientation flag per edge in
                        // faceIndex.
                        int[] edges = mesh.Value.TopologyEdges.GetEdgesForFace(a, out faceIndex);

                        // Corners are stored as shifted topology vertex indices, matching the
                        // points added above.
                        polygon.AddPoint(meshTopo.TopologyVertices.TopologyVertexIndex(face.A) + pointOffset);
                        polygon.AddPoint(meshTopo.TopologyVertices.TopologyVertexIndex(face.B) + pointOffset);
                        polygon.AddPoint(meshTopo.TopologyVertices.TopologyVertexIndex(face.C) + pointOffset);

                        if (face.IsQuad)
                        {
                            polygon.AddPoint(mesh.Value.TopologyVertices.TopologyVertexIndex(face.D) + pointOffset);
                        }

                        for (int e = 0; e < edges.Length; e++)
                        {
                            int edge = edges[e];

                            int combined = Combine(a, edge);

                            // When this face and edge have a cache key, the reference points to
                            // the appended cached entry instead of the first-pass entry.
                            if (edgeCacheIndices.ContainsKey(combined))
                            {
                                edge = edgeCacheIndices[combined];
                            }

                            // References are one-based so that their sign can carry the
                            // orientation flag, which zero could not. With edgeOffset 4, edge 2
                            // and a false flag, the reference is (2 + 4 + 1) * -1 = -7, which
                            // points at Edges[6] with a negative sign.
                            polygon.AddEdge((edge + edgeOffset + 1) * (faceIndex[e] ? 1 : -1));
                        }

                        tMorph.Value.Polygons.Add(polygon);
                    }

                    // Appending only now keeps the curve edges below edgeOffset, which the polygon
                    // references above rely on.
                    tMorph.Value.Edges.AddRange(totalEdges);

                    // Computes one normal per face, in face order, so Normals lines up with the
                    // polygons just added.
                    mesh.Value.FaceNormals.ComputeFaceNormals();

                    foreach (Vector3f norm in mesh.Value.FaceNormals)
                    {
                        tMorph.Value.Normals.Add(new VectorManaged(norm.X, norm.Y, norm.Z));
                    }
                }

                AC_MorphSettings settings = null;
                if (DA.GetData(3, ref settings))
                {
                    // Settings overwrite only these four properties; all other properties keep the
                    // values the new element started with.
                    tMorph.Value.BuildingMaterial = settings.Value.BuildingMaterial;
                    tMorph.Value.Layer = settings.Value.Layer;
                    tMorph.Value.Favorite = settings.Value.Favorite;
                    tMorph.Value.StructureType = settings.Value.StructureType;
                }

                // The warning is raised only after both inputs have been tried, and no output is
                // set in that case.
                if (crv == null && mesh == null)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_MorphComponent_SolveInstance_Input_Curve_or_Mesh_parameters_failed_to_collect_data);
                    return;
                }

                DA.SetData(0, tMorph);
            }
            catch (Exception e)
            {
                // Any exception during the build is reported as an error, and output 0 is set to
                // null.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                DA.SetData(0, null);
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Base inputs come first, followed by curve, mesh and settings in the order
            // SolveInstance reads them as 1, 2 and 3. All three are optional, and the mesh input
            // is also hidden from preview.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.Resources.AC_MorphComponent_RegisterInputParams_Curve,
                NickName = Resources.Resources.AC_MorphComponent_RegisterInputParams_C,
                Description = Resources.Resources.AC_MorphComponent_RegisterInputParams_Curve_geometry_to_convert_into_an_ARCHICAD_Morph,
                Optional = true
            });
            pManager.AddParameter(new Param_Mesh()
            {
                Name = Resources.Resources.AC_MorphComponent_RegisterInputParams_Mesh,
                NickName = Resources.Resources.AC_MorphComponent_RegisterInputParams_M,
                Description = Resources.Resources.AC_MorphComponent_RegisterInputParams_Mesh_geometry_to_convert_into_an_ARCHICAD_Morph,
                Optional = true,
                Hidden = true,
            });
            pManager.AddParameter(new AC_MorphSettingsParam()
            {
                Name = Resources.Resources.AC_MorphComponent_RegisterInputParams_Morph_Settings,
                NickName = Resources.Resources.AC_MorphComponent_RegisterInputParams_S,
                Description = Resources.Resources.AC_MorphComponent_RegisterInputParams_Settings_of_ARCHICAD_Morph,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The morph goes out as output 0, which SolveInstance sets.
            pManager.AddParameter(new AC_MorphPersistentGeometryParam()
            {
                Name = Resources.Resources.AC_Morph_ToString_Morph,
                NickName = Resources.Resources.AC_MorphComponent_RegisterInputParams_M,
                Description = Resources.Resources.AC_MorphComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph
            });
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Stores this component's own version ahead of the base data.
            writer.SetVersion("AC_MorphComponent", mVersion);
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                GH_IO.Types.GH_Version version = reader.GetVersion("AC_MorphComponent");
                // Major version 1 has no extra fields. A NullReferenceException while reading the
                // version is ignored, and the base data is still read.
                switch (version.major)
                {
                    case 1:
                        {

                        }
                        break;
                }
            }
            catch (NullReferenceException)
            {
                // ignored
            }
            return base.Read(reader);
        }
    }
}
