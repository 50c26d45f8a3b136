// Stand-in for RhinoCommon (the CAD host's API): boxes, surfaces and breps made of planar faces, with planar region booleans.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    public class Point : GeometryBase
    {
        public Point(Point3d location) { Location = location; }

        public Point3d Location { get; set; }

        public override bool Transform(Transform xform)
        {
            Location = xform * Location;
            return true;
        }

        public override GeometryBase Duplicate() => new Point(Location);
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Location, Location);
    }

    public struct Box
    {
        public Plane Plane { get; set; }
        public Interval X { get; set; }
        public Interval Y { get; set; }
        public Interval Z { get; set; }

        public Box(BoundingBox box) : this(Plane.WorldXY, new Interval(box.Min.X, box.Max.X), new Interval(box.Min.Y, box.Max.Y), new Interval(box.Min.Z, box.Max.Z)) { }

        public Box(Plane basePlane, Interval xSize, Interval ySize, Interval zSize)
        {
            Plane = basePlane;
            X = xSize;
            Y = ySize;
            Z = zSize;
        }

        public static Box Unset => new Box(Plane.Unset, Interval.Unset, Interval.Unset, Interval.Unset);

        public bool IsValid => Plane.IsValid && X.IsValid && Y.IsValid && Z.IsValid;

        /// <summary>The bottom corners counter-clockwise from (X.T0, Y.T0), then the top ones the same way.</summary>
        public Point3d[] GetCorners()
        {
            var corners = new Point3d[8];
            for (int k = 0; k < 2; k++)
            {
                double z = k == 0 ? Z.T0 : Z.T1;
                corners[4 * k] = Plane.PointAt(X.T0, Y.T0, z);
                corners[4 * k + 1] = Plane.PointAt(X.T1, Y.T0, z);
                corners[4 * k + 2] = Plane.PointAt(X.T1, Y.T1, z);
                corners[4 * k + 3] = Plane.PointAt(X.T0, Y.T1, z);
            }
            return corners;
        }
    }

    public abstract class Surface : GeometryBase
    {
        public abstract Interval Domain(int direction);
        public abstract Point3d PointAt(double u, double v);

        /// <summary>The boundary of the parameter rectangle, running along u, along v, back along u and back along v.</summary>
        internal virtual Curve Boundary()
        {
            Interval u = Domain(0), v = Domain(1);
            var boundary = new PolyCurve();
            boundary.Append(IsoCurve(t => PointAt(t, v.T0), u.T0, u.T1));
            boundary.Append(IsoCurve(t => PointAt(u.T1, t), v.T0, v.T1));
            boundary.Append(IsoCurve(t => PointAt(t, v.T1), u.T1, u.T0));
            boundary.Append(IsoCurve(t => PointAt(u.T0, t), v.T1, v.T0));
            return boundary;
        }

        private static Curve IsoCurve(Func<double, Point3d> pointAt, double t0, double t1)
        {
            var curve = new PolylineCurve(Enumerable.Range(0, 33).Select(i => pointAt(t0 + i * (t1 - t0) / 32)));
            return curve.SimplifyCore(RhinoMath.SqrtEpsilon, RhinoMath.DefaultAngleTolerance) ?? curve;
        }

        public Brep ToBrep() => Brep.CreateFromSurface(this);

        /// <summary>
        /// Samples a 9 by 9 parameter grid and ignores accurate, so a curved surface can reach past
        /// this box between samples, unlike RhinoCommon's box, which encloses the whole surface.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate)
        {
            Interval u = Domain(0), v = Domain(1);
            var points = new List<Point3d>();
            for (int i = 0; i <= 8; i++)
                for (int j = 0; j <= 8; j++)
                    points.Add(PointAt(u.ParameterAt(i / 8.0), v.ParameterAt(j / 8.0)));
            return new BoundingBox(points);
        }
    }

    public class PlaneSurface : Surface
    {
        private Plane mPlane;
        private Interval mX, mY;

        public PlaneSurface(Plane plane, Interval xExtents, Interval yExtents)
        {
            mPlane = plane;
            mX = xExtents;
            mY = yExtents;
        }

        public override Interval Domain(int direction) => direction == 0 ? mX : mY;
        public override Point3d PointAt(double u, double v) => mPlane.PointAt(u, v);
        internal Plane Plane => mPlane;

        internal override Curve Boundary() => new PolylineCurve(new Rectangle3d(mPlane, mX, mY).ToPolyline());

        public override bool Transform(Transform xform) => mPlane.Transform(xform);
        public override GeometryBase Duplicate() => new PlaneSurface(mPlane, mX, mY);
    }

    public enum BrepLoopType
    {
        Outer = 1,
        Inner = 2,
    }

    public class BrepLoop
    {
        internal Curve mCurve;

        /// <summary>
        /// The face argument is dropped, so a loop here has no Face property, unlike RhinoCommon's
        /// BrepLoop.
        /// </summary>
        internal BrepLoop(BrepFace face, Curve curve, BrepLoopType loopType)
        {
            mCurve = curve;
            LoopType = loopType;
        }

        public BrepLoopType LoopType { get; }

        public Curve To3dCurve() => mCurve.DuplicateCurve();
    }

    /// <summary>A planar face: an outer loop (counter-clockwise about the plane's normal) and its holes (clockwise).</summary>
    public class BrepFace
    {
        internal BrepFace(Plane plane, Curve outer, IEnumerable<Curve> inner)
        {
            Plane = plane;
            Loops = new[] { new BrepLoop(this, outer, BrepLoopType.Outer) }
                .Concat(inner.Select(c => new BrepLoop(this, c, BrepLoopType.Inner))).ToList();
        }

        internal Plane Plane { get; private set; }
        public IList<BrepLoop> Loops { get; }

        internal bool Contains(Point3d point) =>
            Regions.Winding(Plane, Loops[0].mCurve, point) != 0 && Loops.Skip(1).All(l => Regions.Winding(Plane, l.mCurve, point) == 0);

        internal BrepFace Transformed(Transform xform)
        {
            var plane = Plane;
            plane.Transform(xform);
            var loops = Loops.Select(l => l.To3dCurve()).ToList();
            foreach (Curve c in loops)
                c.Transform(xform);
            return new BrepFace(plane, loops[0], loops.Skip(1));
        }
    }

    /// <summary>
    /// A brep here is only a list of flat faces with loop curves, without the surfaces, edges,
    /// vertices and trims of a RhinoCommon brep, and with no notion of a closed solid.
    /// </summary>
    public class Brep : GeometryBase
    {
        private readonly List<BrepFace> mFaces = new List<BrepFace>();

        public IList<BrepFace> Faces => mFaces;
        /// <summary>
        /// Builds a new list of every face's loops on each call, rather than a collection view as
        /// in RhinoCommon.
        /// </summary>
        public IList<BrepLoop> Loops => mFaces.SelectMany(f => f.Loops).ToList();
        /// <summary>
        /// Only checks that there is at least one face, not the topology that RhinoCommon
        /// validates.
        /// </summary>
        public override bool IsValid => mFaces.Count > 0;

        public void Append(Brep other)
        {
            mFaces.AddRange(other.mFaces.Select(f => f.Transformed(Geometry.Transform.Identity)));
        }

        public override bool Transform(Transform xform)
        {
            for (int i = 0; i < mFaces.Count; i++)
                mFaces[i] = mFaces[i].Transformed(xform);
            return true;
        }

        public override GeometryBase Duplicate() => DuplicateBrep();

        public Brep DuplicateBrep()
        {
            var copy = new Brep();
            copy.Append(this);
            return copy;
        }

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            var box = BoundingBox.Empty;
            foreach (BrepFace f in mFaces)
                box.Union(f.Loops[0].mCurve.GetBoundingBox(accurate));
            return box;
        }

        internal static Brep FromFaces(IEnumerable<BrepFace> faces)
        {
            var brep = new Brep();
            brep.mFaces.AddRange(faces);
            return brep;
        }

        public static Brep[] CreatePlanarBreps(Curve inputLoop) => CreatePlanarBreps(new[] { inputLoop });
        public static Brep[] CreatePlanarBreps(IEnumerable<Curve> inputLoops) => CreatePlanarBreps(inputLoops, RhinoDoc.ActiveDoc?.ModelAbsoluteTolerance ?? 0.001);

        /// <summary>One brep for each closed planar curve that lies inside no other; curves inside it are its holes.</summary>
        public static Brep[] CreatePlanarBreps(IEnumerable<Curve> inputLoops, double tolerance)
        {
            var loops = inputLoops.Where(c => c != null && c.IsClosed && c.IsPlanar(tolerance)).ToList();
            if (loops.Count == 0)
                return null;
            var result = new List<Brep>();
            foreach (var group in loops.GroupBy(c => PlaneKey(c, tolerance, loops)))
            {
                group.First().TryGetPlane(out Plane plane, tolerance);
                foreach (BrepFace face in Regions.Faces(plane, group.ToList()))
                    result.Add(FromFaces(new[] { face }));
            }
            return result.Count == 0 ? null : result.ToArray();
        }

        private static int PlaneKey(Curve curve, double tolerance, List<Curve> all)
        {
            for (int i = 0; i < all.Count; i++)
            {
                all[i].TryGetPlane(out Plane plane, tolerance);
                if (curve.IsInPlane(plane, tolerance))
                    return i;
            }
            return -1;
        }

        /// <summary>One planar face for each mesh face.</summary>
        public static Brep CreateFromMesh(Mesh mesh, bool trimmedTriangles)
        {
            if (mesh == null || mesh.Faces.Count == 0)
                return null;
            var brep = new Brep();
            foreach (MeshFace f in mesh.Faces)
            {
                var points = f.Indices.Select(i => (Point3d)mesh.Vertices[i]).ToList();
                points.Add(points[0]);
                var curve = new PolylineCurve(points);
                // A mesh face that is not planar, such as a twisted quad, is skipped here, where
                // RhinoCommon builds a bilinear face for it.
                if (!curve.TryGetPlane(out Plane plane, 1e-5 * Math.Max(1, curve.GetLength())))
                    continue;
                if (Regions.SignedArea(plane, Regions.LoopPoints(curve)) < 0)
                    plane.Flip();
                brep.mFaces.Add(new BrepFace(plane, curve, new Curve[0]));
            }
            return brep.mFaces.Count == 0 ? null : brep;
        }

        /// <summary>Six faces whose normals point out of the box.</summary>
        public static Brep CreateFromBox(Box box)
        {
            if (!box.IsValid)
                return null;
            Point3d[] c = box.GetCorners();
            var brep = new Brep();
            foreach (int[] q in new[] { new[] { 0, 3, 2, 1 }, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 5, 4 }, new[] { 1, 2, 6, 5 }, new[] { 2, 3, 7, 6 }, new[] { 3, 0, 4, 7 } })
            {
                var curve = new PolylineCurve(new[] { c[q[0]], c[q[1]], c[q[2]], c[q[3]], c[q[0]] });
                var plane = new Plane(c[q[0]], c[q[1]], c[q[3]]);
                brep.mFaces.Add(new BrepFace(plane, curve, new Curve[0]));
            }
            return brep;
        }

        public static Brep CreateFromSurface(Surface surface)
        {
            if (surface == null)
                return null;
            Curve boundary = surface.Boundary();
            Plane plane;
            // Only a surface whose sampled boundary lies in a plane gives a brep here, bounded by
            // that sampled polyline; RhinoCommon turns any surface into a brep and keeps the
            // surface itself.
            if (surface is PlaneSurface ps)
                plane = ps.Plane;
            else if (!boundary.TryGetPlane(out plane, 1e-6 * Math.Max(1, boundary.GetLength())))
                return null;
            if (Regions.SignedArea(plane, Regions.LoopPoints(boundary)) < 0)
                boundary.Reverse();
            return FromFaces(new[] { new BrepFace(plane, boundary, new Curve[0]) });
        }

        /// <summary>
        /// Treats the breps as flat regions in one plane, returns null when they are not, and gives
        /// one brep per resulting face; RhinoCommon's union works on closed solids in space and
        /// keeps the faces joined.
        /// </summary>
        public static Brep[] CreateBooleanUnion(IEnumerable<Brep> breps, double tolerance)
        {
            var list = breps.ToList();
            if (list.Count == 0)
                return null;
            List<BrepFace> faces = list[0].mFaces.ToList();
            foreach (Brep b in list.Skip(1))
            {
                faces = Regions.Boolean(faces, b.mFaces, (inA, inB) => inA || inB, tolerance);
                if (faces == null)
                    return null;
            }
            return faces.Select(f => FromFaces(new[] { f })).ToArray();
        }

        /// <summary>
        /// Uses the same flat-region approach as the union: the result is null unless all faces
        /// share one plane, and each resulting face becomes its own brep.
        /// </summary>
        public static Brep[] CreateBooleanDifference(Brep firstBrep, Brep secondBrep, double tolerance)
        {
            var faces = Regions.Boolean(firstBrep.mFaces, secondBrep.mFaces, (inA, inB) => inA && !inB, tolerance);
            return faces?.Select(f => FromFaces(new[] { f })).ToArray();
        }

        /// <summary>Joins faces that lie in one plane and touch or overlap into single faces.</summary>
        public bool MergeCoplanarFaces(double tolerance)
        {
            bool merged = false;
            for (int i = 0; i < mFaces.Count; i++)
                for (int j = mFaces.Count - 1; j > i; j--)
                {
                    var union = Regions.Boolean(new List<BrepFace> { mFaces[i] }, new List<BrepFace> { mFaces[j] }, (inA, inB) => inA || inB, tolerance);
                    if (union == null || union.Count != 1)
                        continue;
                    mFaces[i] = union[0];
                    mFaces.RemoveAt(j);
                    merged = true;
                }
            return merged;
        }
    }

    /// <summary>
    /// Only Area is computed here; RhinoCommon's AreaMassProperties also gives the centroid,
    /// moments and error estimates.
    /// </summary>
    public class AreaMassProperties
    {
        public double Area { get; private set; }

        /// <summary>The area enclosed by a closed planar curve: straight and sampled pieces by the shoelace formula, arcs exactly.</summary>
        public static AreaMassProperties Compute(Curve closedPlanarCurve)
        {
            if (closedPlanarCurve == null || !closedPlanarCurve.IsClosed || !closedPlanarCurve.TryGetPlane(out Plane plane, 1e-6 * Math.Max(1, closedPlanarCurve.GetLength())))
                return null;
            double area = 0;
            foreach (Curve piece in closedPlanarCurve.PiecesForFitting())
            {
                var uv = piece.SampleParameters().Select(t => Regions.To2d(plane, piece.PointAt(t))).ToList();
                if (piece is ArcCurve arc)
                {
                    uv = new List<Point2d> { uv[0], uv[uv.Count - 1] };
                    double angle = Math.Abs(arc.Arc.Angle), r = arc.Radius;
                    double segment = r * r / 2 * (angle - Math.Sin(angle));
                    area += arc.Arc.Plane.ZAxis * plane.ZAxis > 0 ? segment : -segment;
                }
                for (int i = 1; i < uv.Count; i++)
                    area += (uv[i - 1].X * uv[i].Y - uv[i].X * uv[i - 1].Y) / 2;
            }
            return new AreaMassProperties { Area = Math.Abs(area) };
        }
    }

    /// <summary>Planar regions bounded by closed curves: containment, faces and booleans.</summary>
    internal static class Regions
    {
        internal static Point2d To2d(Plane plane, Point3d p)
        {
            plane.ClosestParameter(p, out double s, out double t);
            return new Point2d(s, t);
        }

        /// <summary>Points along a closed curve (the closing point left out); arcs every degree, or the given angle in radians.</summary>
        internal static List<Point3d> LoopPoints(Curve loop, double maxAngle = Math.PI / 180)
        {
            var points = loop.ToPolyline(0, 0, maxAngle, 0, 0, 0, 0, 0, true).ToPolyline();
            if (points.Count > 1 && points[0].DistanceTo(points[points.Count - 1]) <= RhinoMath.SqrtEpsilon)
                points.RemoveAt(points.Count - 1);
            return points;
        }

        internal static double SignedArea(Plane plane, IList<Point3d> points)
        {
            double area = 0;
            var uv = points.Select(p => To2d(plane, p)).ToList();
            for (int i = 0; i < uv.Count; i++)
            {
                Point2d a = uv[i], b = uv[(i + 1) % uv.Count];
                area += (a.X * b.Y - b.X * a.Y) / 2;
            }
            return area;
        }

        internal static int Winding(Plane plane, Curve loop, Point3d point)
        {
            var uv = LoopPoints(loop).Select(p => To2d(plane, p)).ToList();
            Point2d q = To2d(plane, point);
            int winding = 0;
            for (int i = 0; i < uv.Count; i++)
            {
                Point2d a = uv[i], b = uv[(i + 1) % uv.Count];
                double side = (b.X - a.X) * (q.Y - a.Y) - (q.X - a.X) * (b.Y - a.Y);
                if (a.Y <= q.Y)
                {
                    if (b.Y > q.Y && side > 0)
                        winding++;
                }
                else if (b.Y <= q.Y && side < 0)
                {
                    winding--;
                }
            }
            return winding;
        }

        /// <summary>Faces from closed curves in one plane: a curve inside an even number of others is an outer loop, the ones directly inside it its holes.</summary>
        internal static List<BrepFace> Faces(Plane plane, List<Curve> loops)
        {
            loops = loops.Select(c => c.DuplicateCurve()).ToList();
            var depth = loops.Select(c => loops.Count(o => o != c && Winding(plane, o, c.PointAtStart) != 0 && Winding(plane, o, c.PointAt(c.Domain.Mid)) != 0)).ToList();
            var faces = new List<BrepFace>();
            for (int i = 0; i < loops.Count; i++)
            {
                if (depth[i] % 2 != 0)
                    continue;
                Orient(plane, loops[i], true);
                var holes = new List<Curve>();
                for (int j = 0; j < loops.Count; j++)
                    if (depth[j] == depth[i] + 1 && Winding(plane, loops[i], loops[j].PointAtStart) != 0)
                    {
                        Orient(plane, loops[j], false);
                        holes.Add(loops[j]);
                    }
                faces.Add(new BrepFace(plane, loops[i], holes));
            }
            return faces;
        }

        private static void Orient(Plane plane, Curve loop, bool counterClockwise)
        {
            if ((SignedArea(plane, LoopPoints(loop)) > 0) != counterClockwise)
                loop.Reverse();
        }

        /// <summary>
        /// The faces of a boolean of two sets of coplanar faces: every loop is cut where it crosses the others, each piece
        /// is kept where the result lies on one side of it only, and the kept pieces are joined into loops.
        /// Null when the faces are not in one plane.
        /// </summary>
        internal static List<BrepFace> Boolean(List<BrepFace> a, List<BrepFace> b, Func<bool, bool, bool> op, double tolerance)
        {
            if (a.Count == 0 && b.Count == 0)
                return new List<BrepFace>();
            Plane plane = (a.Count > 0 ? a : b)[0].Plane;
            var curves = a.Concat(b).SelectMany(f => f.Loops).Select(l => l.To3dCurve()).ToList();
            if (!curves.All(c => c.IsInPlane(plane, tolerance)))
                return null;
            var size = curves.Select(c => c.GetBoundingBox(false)).Aggregate(BoundingBox.Empty, BoundingBox.Union).Diagonal.Length;
            double offset = Math.Max(10 * tolerance, 1e-6 * size);

            var pieces = new List<Curve>();
            for (int i = 0; i < curves.Count; i++)
            {
                var cuts = new List<double>();
                for (int j = 0; j < curves.Count; j++)
                    if (j != i)
                        cuts.AddRange(Intersect.Intersection.CurveCurve(curves[i], curves[j], tolerance, tolerance).Select(e => e.ParameterA));
                Curve[] split = curves[i].Split(cuts);
                foreach (Curve piece in split ?? new[] { curves[i] })
                {
                    if (piece.GetLength() <= tolerance)
                        continue;
                    // The side test is made at the middle of the piece's longest span, away from its corners.
                    var spans = piece.SampleParameters();
                    int longest = Enumerable.Range(1, spans.Count - 1).OrderByDescending(k => piece.PointAt(spans[k - 1]).DistanceTo(piece.PointAt(spans[k]))).First();
                    double tm = 0.5 * (spans[longest - 1] + spans[longest]);
                    Point3d mid = piece.PointAt(tm);
                    Vector3d left = Vector3d.CrossProduct(plane.ZAxis, piece.TangentAt(tm));
                    left.Unitize();
                    Point3d pl = mid + offset * left, pr = mid - offset * left;
                    bool inLeft = op(a.Any(f => f.Contains(pl)), b.Any(f => f.Contains(pl)));
                    bool inRight = op(a.Any(f => f.Contains(pr)), b.Any(f => f.Contains(pr)));
                    if (inLeft == inRight)
                        continue;
                    if (inRight)
                        piece.Reverse();
                    bool duplicate = pieces.Any(p => p.PointAtStart.DistanceTo(piece.PointAtStart) <= tolerance && p.PointAtEnd.DistanceTo(piece.PointAtEnd) <= tolerance
                        && p.PointAt(p.Domain.Mid).DistanceTo(piece.PointAt(piece.Domain.Mid)) <= tolerance);
                    if (!duplicate)
                        pieces.Add(piece);
                }
            }

            // Chain the pieces head to tail into closed loops.
            var loops = new List<Curve>();
            while (pieces.Count > 0)
            {
                var chain = new List<Curve> { pieces[0] };
                pieces.RemoveAt(0);
                while (chain[chain.Count - 1].PointAtEnd.DistanceTo(chain[0].PointAtStart) > tolerance)
                {
                    Point3d end = chain[chain.Count - 1].PointAtEnd;
                    int next = pieces.FindIndex(p => p.PointAtStart.DistanceTo(end) <= tolerance);
                    if (next < 0)
                        break;
                    chain.Add(pieces[next]);
                    pieces.RemoveAt(next);
                }
                var loop = new PolyCurve();
                foreach (Curve c in chain)
                    loop.Append(c);
                if (loop.IsClosed || loop.PointAtEnd.DistanceTo(loop.PointAtStart) <= tolerance)
                    loops.Add(loop);
            }

            var outers = loops.Where(l => SignedArea(plane, LoopPoints(l)) > 0).ToList();
            var faces = new List<BrepFace>();
            var holes = loops.Except(outers).ToList();
            foreach (Curve outer in outers)
            {
                var mine = holes.Where(h => Winding(plane, outer, h.PointAtStart) != 0
                    && !outers.Any(o => o != outer && Winding(plane, o, h.PointAtStart) != 0 && Winding(plane, outer, o.PointAtStart) != 0)).ToList();
                faces.Add(new BrepFace(plane, outer, mine));
            }
            return faces;
        }
    }
}
