// Stand-in for RhinoCommon (the CAD host's API): meshes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public struct Vector3f
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Vector3f(float x, float y, float z) { X = x; Y = y; Z = z; }
    }

    public struct MeshFace
    {
        public int A { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public int D { get; set; }

        public MeshFace(int a, int b, int c) : this(a, b, c, c) { }
        public MeshFace(int a, int b, int c, int d) { A = a; B = b; C = c; D = d; }

        public bool IsQuad => C != D;

        internal int[] Indices => IsQuad ? new[] { A, B, C, D } : new[] { A, B, C };
    }

    public class MeshingParameters
    {
        /// <summary>
        /// Default and Coarse return identical settings-free objects in this stub, whereas
        /// RhinoCommon's presets carry different density and tolerance settings; the meshing
        /// methods here ignore the parameters anyway.
        /// </summary>
        public static MeshingParameters Default => new MeshingParameters();
        public static MeshingParameters Coarse => new MeshingParameters();
    }

    public class MeshVertexList : IEnumerable<Point3f>
    {
        internal readonly List<Point3f> mList = new List<Point3f>();

        public int Count => mList.Count;

        public Point3f this[int index]
        {
            get => mList[index];
            set => mList[index] = value;
        }

        public int Add(float x, float y, float z)
        {
            mList.Add(new Point3f(x, y, z));
            return mList.Count - 1;
        }

        public int Add(double x, double y, double z) => Add((float)x, (float)y, (float)z);
        public int Add(Point3d vertex) => Add(vertex.X, vertex.Y, vertex.Z);

        public void AddVertices(IEnumerable<Point3d> vertices)
        {
            foreach (Point3d v in vertices)
                Add(v);
        }

        public IEnumerator<Point3f> GetEnumerator() => mList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MeshVertexNormalList : IEnumerable<Vector3f>
    {
        internal readonly List<Vector3f> mList = new List<Vector3f>();

        public int Count => mList.Count;

        public bool AddRange(Vector3f[] normals)
        {
            mList.AddRange(normals);
            return true;
        }

        public IEnumerator<Vector3f> GetEnumerator() => mList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MeshFaceList : IEnumerable<MeshFace>
    {
        internal readonly List<MeshFace> mList = new List<MeshFace>();

        public int Count => mList.Count;

        public int AddFace(MeshFace face)
        {
            mList.Add(face);
            return mList.Count - 1;
        }

        public int AddFace(int vertex1, int vertex2, int vertex3) => AddFace(new MeshFace(vertex1, vertex2, vertex3));
        public int AddFace(int vertex1, int vertex2, int vertex3, int vertex4) => AddFace(new MeshFace(vertex1, vertex2, vertex3, vertex4));

        public IEnumerator<MeshFace> GetEnumerator() => mList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Mesh : GeometryBase
    {
        public MeshVertexList Vertices { get; } = new MeshVertexList();
        public MeshFaceList Faces { get; } = new MeshFaceList();
        public MeshVertexNormalList Normals { get; } = new MeshVertexNormalList();

        public override bool IsValid => Vertices.Count > 0 && Faces.Count > 0 && Faces.All(f => f.Indices.All(i => i >= 0 && i < Vertices.Count));

        public void Append(Mesh other)
        {
            if (other == null)
                return;
            int offset = Vertices.Count;
            Vertices.mList.AddRange(other.Vertices.mList);
            foreach (MeshFace f in other.Faces)
                Faces.AddFace(new MeshFace(f.A + offset, f.B + offset, f.C + offset, f.D + offset));
            // Normals stay only while every vertex has one.
            if (Normals.Count == offset && other.Normals.Count == other.Vertices.Count)
                Normals.mList.AddRange(other.Normals.mList);
            else
                Normals.mList.Clear();
        }

        public override bool Transform(Transform xform)
        {
            for (int i = 0; i < Vertices.Count; i++)
            {
                Point3d p = xform * (Point3d)Vertices[i];
                Vertices[i] = new Point3f((float)p.X, (float)p.Y, (float)p.Z);
            }
            for (int i = 0; i < Normals.Count; i++)
            {
                Vector3f n = Normals.mList[i];
                var v = new Vector3d(n.X, n.Y, n.Z);
                v.Transform(xform);
                v.Unitize();
                Normals.mList[i] = new Vector3f((float)v.X, (float)v.Y, (float)v.Z);
            }
            return true;
        }

        public override GeometryBase Duplicate() => DuplicateMesh();

        public Mesh DuplicateMesh()
        {
            var copy = new Mesh();
            copy.Append(this);
            return copy;
        }

        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Vertices.Select(v => (Point3d)v));

        /// <summary>A box whose every side is a grid of the given counts of quads.</summary>
        public static Mesh CreateFromBox(Box box, int xCount, int yCount, int zCount)
        {
            if (!box.IsValid)
                return null;
            var mesh = new Mesh();
            Point3d[] c = box.GetCorners();
            AddGrid(mesh, c[0], c[3], c[1], yCount, xCount);
            AddGrid(mesh, c[4], c[5], c[7], xCount, yCount);
            AddGrid(mesh, c[0], c[1], c[4], xCount, zCount);
            AddGrid(mesh, c[1], c[2], c[5], yCount, zCount);
            AddGrid(mesh, c[2], c[3], c[6], xCount, zCount);
            AddGrid(mesh, c[3], c[0], c[7], yCount, zCount);
            return mesh;
        }

        public static Mesh CreateFromPlane(Plane plane, Interval xInterval, Interval yInterval, int xCount, int yCount)
        {
            var mesh = new Mesh();
            AddGrid(mesh, plane.PointAt(xInterval.T0, yInterval.T0), plane.PointAt(xInterval.T1, yInterval.T0), plane.PointAt(xInterval.T0, yInterval.T1), xCount, yCount);
            return mesh;
        }

        private static void AddGrid(Mesh mesh, Point3d origin, Point3d uEnd, Point3d vEnd, int uCount, int vCount)
        {
            uCount = Math.Max(1, uCount);
            vCount = Math.Max(1, vCount);
            int start = mesh.Vertices.Count;
            for (int j = 0; j <= vCount; j++)
                for (int i = 0; i <= uCount; i++)
                    mesh.Vertices.Add(origin + ((double)i / uCount) * (uEnd - origin) + ((double)j / vCount) * (vEnd - origin));
            for (int j = 0; j < vCount; j++)
                for (int i = 0; i < uCount; i++)
                {
                    int a = start + j * (uCount + 1) + i;
                    mesh.Faces.AddFace(a, a + 1, a + uCount + 2, a + uCount + 1);
                }
        }

        /// <summary>Triangulates the region inside a closed planar curve.</summary>
        public static Mesh CreateFromPlanarBoundary(Curve boundary, MeshingParameters parameters)
        {
            // The meshing parameters are not used, so mesh density depends only on the boundary's
            // own points and not on the chosen preset, unlike RhinoCommon.
            if (boundary == null || !boundary.IsClosed || !boundary.TryGetPlane(out Plane plane, 1e-6 * Math.Max(1, boundary.GetBoundingBox(false).Diagonal.Length)))
                return null;
            return Triangulate(plane, new[] { boundary });
        }

        /// <summary>One mesh for each face of the brep.</summary>
        public static Mesh[] CreateFromBrep(Brep brep, MeshingParameters meshingParameters) =>
            brep.Faces.Select(f => Triangulate(f.Plane, f.Loops.Select(l => l.To3dCurve()).ToList())).Where(m => m != null).ToArray();

        /// <summary>Ear-clipping triangulation of an outer loop and its holes lying in a plane.</summary>
        internal static Mesh Triangulate(Plane plane, IList<Curve> loops)
        {
            var polygons = new List<List<Point3d>>();
            for (int k = 0; k < loops.Count; k++)
            {
                var points = Regions.LoopPoints(loops[k]);
                if (points.Count < 3)
                    continue;
                bool ccw = Regions.SignedArea(plane, points) > 0;
                if ((k == 0) != ccw)
                    points.Reverse();
                polygons.Add(points);
            }
            if (polygons.Count == 0)
                return null;

            var ring = polygons[0];
            foreach (var hole in polygons.Skip(1).OrderByDescending(h => h.Max(p => Regions.To2d(plane, p).X)))
                ring = Bridge(plane, ring, hole, polygons);

            var mesh = new Mesh();
            foreach (Point3d p in ring)
                mesh.Vertices.Add(p);
            var uv = ring.Select(p => Regions.To2d(plane, p)).ToList();
            var index = Enumerable.Range(0, ring.Count).ToList();
            int guard = 0;
            while (index.Count > 3 && guard++ < 10 * ring.Count * ring.Count)
            {
                bool clipped = false;
                for (int i = 0; i < index.Count; i++)
                {
                    int a = index[(i + index.Count - 1) % index.Count], b = index[i], c = index[(i + 1) % index.Count];
                    if (Cross(uv[a], uv[b], uv[c]) <= 0)
                        continue;
                    bool empty = true;
                    foreach (int o in index)
                        if (o != a && o != b && o != c && uv[o] != uv[a] && uv[o] != uv[b] && uv[o] != uv[c] && InTriangle(uv[o], uv[a], uv[b], uv[c]))
                        {
                            empty = false;
                            break;
                        }
                    if (!empty)
                        continue;
                    mesh.Faces.AddFace(a, b, c);
                    index.RemoveAt(i);
                    clipped = true;
                    break;
                }
                if (!clipped)
                    break;
            }
            if (index.Count == 3)
                mesh.Faces.AddFace(index[0], index[1], index[2]);
            return mesh;
        }

        private static List<Point3d> Bridge(Plane plane, List<Point3d> outer, List<Point3d> hole, List<List<Point3d>> all)
        {
            int m = 0;
            for (int i = 1; i < hole.Count; i++)
                if (Regions.To2d(plane, hole[i]).X > Regions.To2d(plane, hole[m]).X)
                    m = i;
            Point2d pm = Regions.To2d(plane, hole[m]);
            var edges = new List<Tuple<Point2d, Point2d>>();
            foreach (var poly in all.Concat(new[] { outer }))
                for (int i = 0; i < poly.Count; i++)
                    edges.Add(Tuple.Create(Regions.To2d(plane, poly[i]), Regions.To2d(plane, poly[(i + 1) % poly.Count])));
            int best = Enumerable.Range(0, outer.Count)
                .OrderBy(i => Regions.To2d(plane, outer[i]).DistanceTo(pm))
                .FirstOrDefault(i => !edges.Any(e => ProperCross(pm, Regions.To2d(plane, outer[i]), e.Item1, e.Item2)));
            var ring = new List<Point3d>();
            ring.AddRange(outer.Take(best + 1));
            for (int i = 0; i <= hole.Count; i++)
                ring.Add(hole[(m + i) % hole.Count]);
            ring.Add(outer[best]);
            ring.AddRange(outer.Skip(best + 1));
            return ring;
        }

        private static double Cross(Point2d a, Point2d b, Point2d c) => (b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X);

        private static bool InTriangle(Point2d p, Point2d a, Point2d b, Point2d c) => Cross(a, b, p) >= 0 && Cross(b, c, p) >= 0 && Cross(c, a, p) >= 0;

        private static bool ProperCross(Point2d a, Point2d b, Point2d c, Point2d d)
        {
            double d1 = Cross(a, b, c), d2 = Cross(a, b, d), d3 = Cross(c, d, a), d4 = Cross(c, d, b);
            return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
        }
    }
}
