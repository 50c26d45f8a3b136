// Stand-in for RhinoCommon (the CAD host's API): the curve family (line, arc, polyline, poly and NURBS curves).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
    [Flags]
    public enum CurveSimplifyOptions
    {
        All = 63,
    }

    public enum CurveEnd
    {
        Start = 1,
        End = 2,
        Both = 3,
    }

    public enum CurveOffsetCornerStyle
    {
        Round = 2,
    }

    public enum PointContainment
    {
        Unset = 0,
        Inside = 1,
        Outside = 2,
        Coincident = 3,
    }

    public abstract class Curve : GeometryBase
    {
        public abstract Interval Domain { get; }

        public abstract Point3d PointAt(double t);

        public abstract bool Reverse();

        /// <summary>The part of the curve over [t0, t1], keeping the parameters.</summary>
        public abstract Curve Trim(double t0, double t1);

        public abstract NurbsCurve ToNurbsCurve();

        /// <summary>Cuts the given length off the given end (or both).</summary>
        public Curve Trim(CurveEnd side, double length)
        {
            Interval d = Domain;
            double t0 = d.T0, t1 = d.T1;
            if ((side == CurveEnd.Start || side == CurveEnd.Both) && !LengthParameter(length, out t0))
                return null;
            if ((side == CurveEnd.End || side == CurveEnd.Both) && !LengthParameter(GetLength() - length, out t1))
                return null;
            return t1 > t0 ? Trim(t0, t1) : null;
        }

        /// <summary>The parameter at the given length along the curve from its start.</summary>
        public bool LengthParameter(double segmentLength, out double t)
        {
            Interval d = Domain;
            double total = GetLength();
            t = d.T0;
            if (segmentLength < -RhinoMath.SqrtEpsilon * total || segmentLength > total * (1 + RhinoMath.SqrtEpsilon))
                return false;
            double a = d.T0, b = d.T1;
            for (int i = 0; i < 100 && b - a > 1e-15 * Math.Max(1, Math.Abs(a)); i++)
            {
                double m = 0.5 * (a + b);
                if (Trim(d.T0, m).GetLength() < segmentLength)
                    a = m;
                else
                    b = m;
            }
            t = segmentLength <= 0 ? d.T0 : segmentLength >= total ? d.T1 : 0.5 * (a + b);
            return true;
        }

        /// <summary>Increasing parameters, ends included, whose points give a close polyline of the curve.</summary>
        internal abstract List<double> SampleParameters();

        public Point3d PointAtStart => PointAt(Domain.T0);
        public Point3d PointAtEnd => PointAt(Domain.T1);
        public Vector3d TangentAtStart => TangentAt(Domain.T0);
        public Vector3d TangentAtEnd => TangentAt(Domain.T1);

        public virtual bool IsClosed => PointAtStart.DistanceTo(PointAtEnd) <= RhinoMath.ZeroTolerance;

        /// <summary>Whether any transform (shear, non-uniform scale) keeps this curve's type.</summary>
        public virtual bool IsDeformable => true;

        public virtual bool MakeDeformable() => IsDeformable;

        public Curve DuplicateCurve() => (Curve)Duplicate();

        /// <summary>Unit tangent, taken on the side of increasing parameter (where the curve has a kink).</summary>
        public virtual Vector3d TangentAt(double t)
        {
            Interval d = Domain;
            // The tangent comes from a one-sided three-point difference of PointAt, taken forward
            // or backward of t. RhinoCommon evaluates the derivative exactly, so here the
            // direction is only approximate and depends on the step h.
            double h = 1e-6 * Math.Max(Math.Abs(d.Length), 1e-6);
            Vector3d v;
            if (t + 2 * h <= d.Max)
                v = (-3.0 * new Vector3d(PointAt(t)) + 4.0 * new Vector3d(PointAt(t + h)) - new Vector3d(PointAt(t + 2 * h))) / (2 * h);
            else
                v = (3.0 * new Vector3d(PointAt(t)) - 4.0 * new Vector3d(PointAt(t - h)) + new Vector3d(PointAt(t - 2 * h))) / (2 * h);
            v.Unitize();
            return v;
        }

        internal List<Point3d> SamplePoints() => SampleParameters().Select(PointAt).ToList();

        /// <summary>
        /// The length is the sum of the chords between the sample points, so on curved pieces it
        /// comes out a little short. RhinoCommon integrates the length to a fractional tolerance.
        /// LineCurve, ArcCurve and PolyCurve override this with their own sums.
        /// </summary>
        public virtual double GetLength()
        {
            var points = SamplePoints();
            double length = 0;
            for (int i = 1; i < points.Count; i++)
                length += points[i - 1].DistanceTo(points[i]);
            return length;
        }

        /// <summary>
        /// The accurate flag is ignored, and the box only encloses the sample points, so it can
        /// miss a bulge between two samples. RhinoCommon gives a tight box when accurate is true.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(SamplePoints());

        public bool IsShort(double tolerance) => GetLength() <= tolerance;

        public bool IsLinear() => IsLinear(RhinoMath.ZeroTolerance);

        public virtual bool IsLinear(double tolerance)
        {
            var line = new Line(PointAtStart, PointAtEnd);
            if (!(line.Length > tolerance))
                return false;
            return SamplePoints().All(p => line.DistanceTo(p, false) <= tolerance);
        }

        public bool IsPlanar(double tolerance) => TryGetPlane(out _, tolerance);

        /// <summary>The plane through the start point that fits the curve; false when the curve leaves it by more than the tolerance.</summary>
        public bool TryGetPlane(out Plane plane, double tolerance)
        {
            var points = SamplePoints();
            plane = FitPlane(points);
            Plane fitted = plane;
            return points.All(p => Math.Abs(fitted.DistanceTo(p)) <= tolerance);
        }

        internal static Plane FitPlane(IList<Point3d> points)
        {
            Point3d p0 = points[0];
            Point3d p1 = points.OrderByDescending(p => p.DistanceTo(p0)).First();
            Vector3d dir = p1 - p0;
            if (!(dir.Length > 0))
                return new Plane(p0, Vector3d.ZAxis);
            var chord = new Line(p0, p1);
            Point3d p2 = points.OrderByDescending(p => chord.DistanceTo(p, false)).First();
            Vector3d normal = Vector3d.CrossProduct(dir, p2 - p0);
            if (!(normal.Length > RhinoMath.SqrtEpsilon * dir.SquareLength))
            {
                // Collinear: the plane holds the line and is as level as it can be.
                normal = Vector3d.CrossProduct(dir, Vector3d.CrossProduct(Vector3d.ZAxis, dir));
                if (!(normal.Length > RhinoMath.SqrtEpsilon * dir.SquareLength))
                    normal = Vector3d.CrossProduct(dir, Vector3d.CrossProduct(Vector3d.XAxis, dir));
                return new Plane(p0, normal);
            }
            // Newell's normal follows the curve's turning direction.
            var newell = Vector3d.Zero;
            for (int i = 0; i < points.Count; i++)
            {
                Point3d a = points[i], b = points[(i + 1) % points.Count];
                newell += new Vector3d((a.Y - b.Y) * (a.Z + b.Z), (a.Z - b.Z) * (a.X + b.X), (a.X - b.X) * (a.Y + b.Y));
            }
            if (newell.Length > RhinoMath.SqrtEpsilon * dir.SquareLength)
                normal = newell;
            return new Plane(p0, normal);
        }

        public bool IsInPlane(Plane testPlane) => IsInPlane(testPlane, RhinoMath.ZeroTolerance);

        public bool IsInPlane(Plane testPlane, double tolerance) => SamplePoints().All(p => Math.Abs(testPlane.DistanceTo(p)) <= tolerance);

        public virtual bool ClosestPoint(Point3d testPoint, out double t)
        {
            var parameters = SampleParameters();
            var dense = new List<double>();
            for (int i = 0; i < parameters.Count; i++)
            {
                dense.Add(parameters[i]);
                if (i + 1 < parameters.Count)
                    for (int k = 1; k < 4; k++)
                        dense.Add(parameters[i] + k * (parameters[i + 1] - parameters[i]) / 4);
            }
            int best = 0;
            double bestDistance = double.MaxValue;
            for (int i = 0; i < dense.Count; i++)
            {
                double d = PointAt(dense[i]).DistanceTo(testPoint);
                if (d < bestDistance)
                {
                    bestDistance = d;
                    best = i;
                }
            }
            // Golden-section search between the neighbours of the nearest sample.
            double a = dense[Math.Max(0, best - 1)], b = dense[Math.Min(dense.Count - 1, best + 1)];
            double g = (Math.Sqrt(5) - 1) / 2;
            for (int i = 0; i < 100 && b - a > 1e-14 * Math.Max(1, Math.Abs(a)); i++)
            {
                double c = b - g * (b - a), d = a + g * (b - a);
                if (PointAt(c).DistanceTo(testPoint) < PointAt(d).DistanceTo(testPoint))
                    b = d;
                else
                    a = c;
            }
            t = 0.5 * (a + b);
            return true;
        }

        public Curve[] Split(double t) => Split(new[] { t });

        public Curve[] Split(IEnumerable<double> t)
        {
            Interval domain = Domain;
            var cuts = t.Where(x => x > domain.Min && x < domain.Max).Distinct().OrderBy(x => x).ToList();
            if (cuts.Count == 0)
                return null;
            var bounds = new List<double> { domain.T0 };
            bounds.AddRange(cuts);
            bounds.Add(domain.T1);
            var pieces = new List<Curve>();
            for (int i = 1; i < bounds.Count; i++)
                pieces.Add(Trim(bounds[i - 1], bounds[i]));
            return pieces.ToArray();
        }

        /// <summary>Lines, arcs and polylines in disguise become their plain kinds; null when nothing changes.</summary>
        public Curve Simplify(CurveSimplifyOptions options, double distanceTolerance, double angleToleranceRadians) =>
            SimplifyCore(distanceTolerance, angleToleranceRadians);

        /// <summary>
        /// Simplify passes only its tolerances on to here, so its options argument has no effect.
        /// In RhinoCommon the CurveSimplifyOptions flags choose which splits, rebuilds and merges
        /// are done.
        /// </summary>
        internal virtual Curve SimplifyCore(double distanceTolerance, double angleTolerance) => null;

        /// <summary>Neighbouring lines that run on in one direction, and arcs on one circle, become one line or arc.</summary>
        internal static List<Curve> MergePieces(List<Curve> pieces, double distanceTolerance, double angleTolerance)
        {
            var merged = new List<Curve>();
            foreach (Curve piece in pieces)
            {
                Curve last = merged.Count > 0 ? merged[merged.Count - 1] : null;
                if (last is LineCurve a && piece is LineCurve b && a.Line.Direction.IsParallelTo(b.Line.Direction, angleTolerance) == 1)
                {
                    merged[merged.Count - 1] = new LineCurve(a.Line.From, b.Line.To);
                    continue;
                }
                if (last is ArcCurve c && piece is ArcCurve e && c.Arc.Center.DistanceTo(e.Arc.Center) <= distanceTolerance
                    && Math.Abs(c.Radius - e.Radius) <= distanceTolerance && c.Arc.Plane.ZAxis.IsParallelTo(e.Arc.Plane.ZAxis, angleTolerance) == 1)
                {
                    Point3d start = c.PointAtStart, end = e.PointAtEnd;
                    if (start.DistanceTo(end) <= distanceTolerance)
                    {
                        var plane = new Plane(c.Arc.Center, start - c.Arc.Center, Vector3d.CrossProduct(c.Arc.Plane.ZAxis, start - c.Arc.Center));
                        merged[merged.Count - 1] = new ArcCurve(new Circle(plane, c.Radius));
                    }
                    else
                    {
                        merged[merged.Count - 1] = new ArcCurve(new Arc(start, c.PointAtEnd, end));
                    }
                    continue;
                }
                merged.Add(piece);
            }
            return merged;
        }

        /// <summary>A line or arc for this whole curve when it is one within the tolerance, else null.</summary>
        internal Curve FitLineOrArc(double tolerance)
        {
            if (IsLinear(tolerance))
                return new LineCurve(PointAtStart, PointAtEnd);
            var points = SamplePoints();
            if (points.Count < 3)
                return null;
            Arc arc;
            if (IsClosed)
                arc = new Arc(new Circle(points[0], points[points.Count / 3], points[2 * points.Count / 3]), 2 * Math.PI);
            else
                arc = new Arc(PointAtStart, PointAt(Domain.Mid), PointAtEnd);
            if (!arc.IsValid)
                return null;
            if (!points.All(p => p.DistanceTo(arc.ClosestPoint(p)) <= tolerance))
                return null;
            return new ArcCurve(arc);
        }

        /// <summary>Lines and arcs that stay within the tolerance of this curve.</summary>
        public PolyCurve ToArcsAndLines(double tolerance, double angleTolerance, double minimumLength, double maximumLength)
        {
            // Only the distance tolerance steers the fit; angleTolerance, minimumLength and
            // maximumLength are ignored. RhinoCommon also keeps the segments within those angle
            // and length limits.
            var result = new PolyCurve();
            foreach (Curve piece in PiecesForFitting())
            {
                if (piece is LineCurve || piece is ArcCurve)
                {
                    result.Append(piece);
                    continue;
                }
                var parameters = Refine(piece.SampleParameters(), 4);
                var points = parameters.Select(piece.PointAt).ToList();
                int i = 0;
                while (i < points.Count - 1)
                {
                    int bestLine = i + 1, bestArc = -1;
                    for (int j = i + 2; j < points.Count; j++)
                    {
                        var line = new Line(points[i], points[j]);
                        bool fits = true;
                        for (int k = i + 1; k < j && fits; k++)
                            fits = line.DistanceTo(points[k], true) <= tolerance;
                        if (!fits)
                            break;
                        bestLine = j;
                    }
                    for (int j = bestLine + 1; j < points.Count; j++)
                    {
                        var arc = new Arc(points[i], points[(i + j) / 2], points[j]);
                        if (!arc.IsValid)
                            break;
                        bool fits = true;
                        for (int k = i + 1; k < j && fits; k++)
                            fits = arc.ClosestPoint(points[k]).DistanceTo(points[k]) <= tolerance;
                        if (!fits)
                            break;
                        bestArc = j;
                    }
                    if (bestArc > bestLine)
                    {
                        result.Append(new Arc(points[i], points[(i + bestArc) / 2], points[bestArc]));
                        i = bestArc;
                    }
                    else
                    {
                        result.Append(new Line(points[i], points[bestLine]));
                        i = bestLine;
                    }
                }
            }
            return result;
        }

        internal virtual IEnumerable<Curve> PiecesForFitting() => new[] { this };

        internal static List<double> Refine(List<double> parameters, int divisions)
        {
            var dense = new List<double>();
            for (int i = 0; i < parameters.Count; i++)
            {
                dense.Add(parameters[i]);
                if (i + 1 < parameters.Count)
                    for (int k = 1; k < divisions; k++)
                        dense.Add(parameters[i] + k * (parameters[i + 1] - parameters[i]) / divisions);
            }
            return dense;
        }

        /// <summary>
        /// A polyline through points of the curve: straight pieces keep their corners, other pieces are divided until
        /// the tangent turns less than the maximum angle, the chord stays within the tolerance and no edge exceeds the
        /// maximum length (each limit only when it is above zero).
        /// </summary>
        public PolylineCurve ToPolyline(int mainSegmentCount, int subSegmentCount, double maxAngleRadians, double maxChordLengthRatio, double maxAspectRatio, double tolerance, double minEdgeLength, double maxEdgeLength, bool keepStartPoint)
        {
            // Only maxAngleRadians, tolerance and maxEdgeLength are used. The segment counts, the
            // chord length and aspect ratios, minEdgeLength and keepStartPoint are ignored,
            // whereas RhinoCommon takes each of them into account.
            var points = new List<Point3d>();
            foreach (Curve piece in PiecesForFitting())
            {
                var parameters = piece.PolylineParameters(maxAngleRadians, tolerance, maxEdgeLength);
                foreach (double t in parameters)
                {
                    Point3d p = piece.PointAt(t);
                    if (points.Count == 0 || points[points.Count - 1].DistanceTo(p) > RhinoMath.ZeroTolerance)
                        points.Add(p);
                }
            }
            return new PolylineCurve(points);
        }

        /// <summary>Parameters where the curve's pieces (NURBS spans) meet, ends included.</summary>
        internal virtual List<double> SpanParameters() => SampleParameters();

        internal virtual List<double> PolylineParameters(double maxAngle, double tolerance, double maxEdgeLength)
        {
            var start = Refine(SpanParameters(), 4);
            var result = new List<double> { start[0] };
            for (int i = 1; i < start.Count; i++)
                Subdivide(start[i - 1], start[i], maxAngle, tolerance, maxEdgeLength, 0, result);
            return result;
        }

        private void Subdivide(double a, double b, double maxAngle, double tolerance, double maxEdgeLength, int depth, List<double> result)
        {
            double m = 0.5 * (a + b);
            Point3d pa = PointAt(a), pb = PointAt(b), pm = PointAt(m);
            bool split = false;
            if (depth < 16)
            {
                if (maxAngle > 0 && Vector3d.VectorAngle(TangentAt(a), TangentAt(m)) + Vector3d.VectorAngle(TangentAt(m), TangentAt(b)) > maxAngle)
                    split = true;
                if (tolerance > 0 && new Line(pa, pb).DistanceTo(pm, true) > tolerance)
                    split = true;
                if (maxEdgeLength > 0 && pa.DistanceTo(pb) > maxEdgeLength)
                    split = true;
            }
            if (split)
            {
                Subdivide(a, m, maxAngle, tolerance, maxEdgeLength, depth + 1, result);
                Subdivide(m, b, maxAngle, tolerance, maxEdgeLength, depth + 1, result);
            }
            else
            {
                result.Add(b);
            }
        }

        public Point3d PointAtNormalizedLength(double length)
        {
            LengthParameter(length * GetLength(), out double t);
            return PointAt(t);
        }

        /// <summary>
        /// The curve moved sideways in the plane by the distance (a positive one to the right, seen from the plane's
        /// normal): lines move across, arcs change radius, gaps at corners are closed by arcs around the corner and
        /// overlaps are cut where the pieces cross.
        /// </summary>
        public Curve[] Offset(Plane plane, double distance, double tolerance, CurveOffsetCornerStyle cornerStyle)
        {
            // The corner style is ignored. A gap between offset pieces is always bridged with a
            // tangent arc, as for Round, while RhinoCommon builds sharp, smooth or chamfered
            // corners when those styles are asked for.
            var pieces = PiecesForFitting()
                .SelectMany(p => p is LineCurve || p is ArcCurve ? new[] { p } : p.ToArcsAndLines(tolerance, RhinoDoc.ActiveDoc.ModelAngleToleranceRadians, 0, 0).PiecesForFitting())
                .Select(p => OffsetPiece(p, plane, distance))
                .Where(p => p != null)
                .ToList();
            if (pieces.Count == 0)
                return new Curve[0];
            var joined = new List<Curve> { pieces[0] };
            for (int i = 1; i <= pieces.Count; i++)
            {
                if (i == pieces.Count && !IsClosed)
                    break;
                Curve prev = joined[joined.Count - 1];
                Curve next = i == pieces.Count ? joined[0] : pieces[i];
                if (prev.PointAtEnd.DistanceTo(next.PointAtStart) > tolerance)
                {
                    var crossing = Intersect.Intersection.CurveCurve(prev, next, tolerance, tolerance)
                        .OrderBy(e => e.PointA.DistanceTo(prev.PointAtEnd)).FirstOrDefault();
                    if (crossing != null)
                    {
                        joined[joined.Count - 1] = prev.Trim(prev.Domain.T0, crossing.ParameterA);
                        next = next.Trim(crossing.ParameterB, next.Domain.T1);
                    }
                    else
                    {
                        joined.Add(new ArcCurve(new Arc(prev.PointAtEnd, prev.TangentAtEnd, next.PointAtStart)));
                    }
                }
                if (i == pieces.Count)
                    joined[0] = next;
                else
                    joined.Add(next);
            }
            var result = new PolyCurve();
            foreach (Curve c in joined)
                result.Append(c);
            return new Curve[] { result };
        }

        private static Curve OffsetPiece(Curve piece, Plane plane, double distance)
        {
            Vector3d side = Vector3d.CrossProduct(piece.TangentAtStart, plane.ZAxis);
            side.Unitize();
            if (piece is ArcCurve arcCurve)
            {
                Arc arc = arcCurve.Arc;
                Vector3d outward = piece.PointAtStart - arc.Center;
                double radius = arc.Radius + (side * outward > 0 ? distance : -distance);
                if (radius <= 0)
                    return null;
                return new ArcCurve(new Arc(new Circle(arc.Plane, radius), arc.AngleDomain));
            }
            var moved = piece.DuplicateCurve();
            moved.Transform(Geometry.Transform.Translation(side * distance));
            return moved;
        }

        /// <summary>The boundaries of the union of the regions inside closed planar curves.</summary>
        public static Curve[] CreateBooleanUnion(IEnumerable<Curve> curves) => CreateBooleanUnion(curves, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

        public static Curve[] CreateBooleanUnion(IEnumerable<Curve> curves, double tolerance)
        {
            var list = curves.Where(c => c != null && c.IsClosed).ToList();
            if (list.Count == 0 || !list[0].TryGetPlane(out Plane plane, tolerance))
                return new Curve[0];
            var faces = new List<BrepFace>();
            foreach (Curve c in list)
            {
                faces = Regions.Boolean(faces, Regions.Faces(plane, new List<Curve> { c }), (inA, inB) => inA || inB, tolerance);
                if (faces == null)
                    return new Curve[0];
            }
            return faces.SelectMany(f => f.Loops).Select(l => l.To3dCurve()).ToArray();
        }

        /// <summary>Where a point lies against the region inside this closed curve, seen along the plane's normal.</summary>
        public PointContainment Contains(Point3d testPoint, Plane plane, double tolerance)
        {
            if (!IsClosed)
                return PointContainment.Unset;
            ClosestPoint(testPoint, out double t);
            Point3d onCurve = PointAt(t);
            if (Regions.To2d(plane, onCurve).DistanceTo(Regions.To2d(plane, testPoint)) <= tolerance)
                return PointContainment.Coincident;
            return Regions.Winding(plane, this, testPoint) != 0 ? PointContainment.Inside : PointContainment.Outside;
        }

        public static Curve[] JoinCurves(IEnumerable<Curve> inputCurves) => JoinCurves(inputCurves, RhinoDoc.ActiveDoc.ModelAbsoluteTolerance);

        /// <summary>Joins curves that meet end to end (either way round) into as few curves as possible.</summary>
        public static Curve[] JoinCurves(IEnumerable<Curve> inputCurves, double joinTolerance)
        {
            var remaining = inputCurves.Where(c => c != null).Select(c => c.DuplicateCurve()).ToList();
            var result = new List<Curve>();
            while (remaining.Count > 0)
            {
                var chain = new List<Curve> { remaining[0] };
                remaining.RemoveAt(0);
                bool grown = true;
                while (grown && !(chain.Count > 1 && chain[0].PointAtStart.DistanceTo(chain[chain.Count - 1].PointAtEnd) <= joinTolerance))
                {
                    grown = false;
                    for (int i = 0; i < remaining.Count; i++)
                    {
                        Curve c = remaining[i];
                        Point3d end = chain[chain.Count - 1].PointAtEnd, start = chain[0].PointAtStart;
                        if (c.PointAtStart.DistanceTo(end) <= joinTolerance)
                            chain.Add(c);
                        else if (c.PointAtEnd.DistanceTo(end) <= joinTolerance && c.Reverse())
                            chain.Add(c);
                        else if (c.PointAtEnd.DistanceTo(start) <= joinTolerance)
                            chain.Insert(0, c);
                        else if (c.PointAtStart.DistanceTo(start) <= joinTolerance && c.Reverse())
                            chain.Insert(0, c);
                        else
                            continue;
                        remaining.RemoveAt(i);
                        grown = true;
                        break;
                    }
                }
                if (chain.Count == 1)
                {
                    result.Add(chain[0]);
                    continue;
                }
                var poly = new PolyCurve();
                foreach (Curve c in chain)
                    poly.Append(c);
                result.Add(poly);
            }
            return result.ToArray();
        }
    }

    public class LineCurve : Curve
    {
        private Line mLine;
        private Interval mDomain;

        public LineCurve(Line line) : this(line, 0, line.Length) { }
        public LineCurve(Point3d from, Point3d to) : this(new Line(from, to)) { }

        public LineCurve(Line line, double t0, double t1)
        {
            mLine = line;
            mDomain = new Interval(t0, t1);
        }

        public Line Line
        {
            get => mLine;
            set => mLine = value;
        }

        public override Interval Domain => mDomain;
        public override bool IsValid => mLine.IsValid;
        public override bool IsClosed => false;
        public override Point3d PointAt(double t) => mLine.PointAt(mDomain.NormalizedParameterAt(t));
        public override Vector3d TangentAt(double t) => mLine.UnitTangent;
        public override double GetLength() => mLine.Length;
        public override bool IsLinear(double tolerance) => mLine.Length > tolerance;

        public override bool Reverse()
        {
            mLine.Flip();
            mDomain = new Interval(-mDomain.T1, -mDomain.T0);
            return true;
        }

        public override Curve Trim(double t0, double t1) => new LineCurve(new Line(PointAt(t0), PointAt(t1)), t0, t1);

        public override bool Transform(Transform xform) => mLine.Transform(xform);

        public override GeometryBase Duplicate() => new LineCurve(mLine, mDomain.T0, mDomain.T1);

        public override bool ClosestPoint(Point3d testPoint, out double t)
        {
            t = mDomain.ParameterAt(Math.Max(0, Math.Min(1, mLine.ClosestParameter(testPoint))));
            return true;
        }

        public override NurbsCurve ToNurbsCurve() => NurbsCurve.CreateDegreeOne(new[] { mLine.From, mLine.To }, new[] { mDomain.T0, mDomain.T1 });

        internal override List<double> SampleParameters() => new List<double> { mDomain.T0, mDomain.T1 };

        internal override List<double> PolylineParameters(double maxAngle, double tolerance, double maxEdgeLength) => SampleParameters();
    }

    public class ArcCurve : Curve
    {
        private Arc mArc;
        private Interval mDomain;

        public ArcCurve(Arc arc) : this(arc, arc.AngleDomain.T0, arc.AngleDomain.T1) { }
        public ArcCurve(Circle circle) : this(new Arc(circle, 2 * Math.PI)) { }

        public ArcCurve(Arc arc, double t0, double t1)
        {
            mArc = arc;
            mDomain = new Interval(t0, t1);
        }

        public Arc Arc => mArc;

        internal void SetArc(Arc arc) => mArc = arc;
        public bool IsCompleteCircle => mArc.IsCircle;
        public double Radius => mArc.Radius;

        public override Interval Domain => mDomain;
        public override bool IsValid => mArc.IsValid;
        public override bool IsClosed => IsCompleteCircle;
        public override bool IsDeformable => false;
        public override bool MakeDeformable() => false;

        private double AngleAt(double t) => mArc.AngleDomain.ParameterAt(mDomain.NormalizedParameterAt(t));

        public override Point3d PointAt(double t) => mArc.PointAt(AngleAt(t));
        public override Vector3d TangentAt(double t) => mArc.TangentAt(AngleAt(t));
        public override double GetLength() => mArc.Length;
        public override BoundingBox GetBoundingBox(bool accurate) => mArc.BoundingBox;
        public override bool IsLinear(double tolerance) => false;

        public override bool Reverse()
        {
            mArc.Reverse();
            mDomain = new Interval(-mDomain.T1, -mDomain.T0);
            return true;
        }

        public override Curve Trim(double t0, double t1) => new ArcCurve(new Arc(new Circle(mArc.Plane, mArc.Radius), new Interval(AngleAt(t0), AngleAt(t1))), t0, t1);

        public override bool Transform(Transform xform) => mArc.Transform(xform);

        public override GeometryBase Duplicate() => new ArcCurve(mArc, mDomain.T0, mDomain.T1);

        public override bool ClosestPoint(Point3d testPoint, out double t)
        {
            double angle = mArc.ClosestParameter(testPoint);
            t = mDomain.ParameterAt(mArc.AngleDomain.NormalizedParameterAt(angle));
            return true;
        }

        public override NurbsCurve ToNurbsCurve()
        {
            NurbsCurve nurbs = NurbsCurve.CreateFromArc(mArc);
            for (int i = 0; i < nurbs.Knots.Count; i++)
                nurbs.Knots[i] = mDomain.ParameterAt(mArc.AngleDomain.NormalizedParameterAt(nurbs.Knots[i]));
            return nurbs;
        }

        internal override List<double> SpanParameters() => new List<double> { mDomain.T0, mDomain.T1 };

        internal override List<double> SampleParameters()
        {
            int n = Math.Max(2, (int)Math.Ceiling(Math.Abs(mArc.Angle) / RhinoMath.ToRadians(1)));
            return Enumerable.Range(0, n + 1).Select(i => mDomain.ParameterAt((double)i / n)).ToList();
        }
    }

    public class PolylineCurve : Curve
    {
        private readonly List<Point3d> mPoints;
        private readonly List<double> mParameters;

        public PolylineCurve() : this(new Point3d[0]) { }

        public PolylineCurve(IEnumerable<Point3d> points)
        {
            mPoints = points.ToList();
            mParameters = Enumerable.Range(0, mPoints.Count).Select(i => (double)i).ToList();
        }

        private PolylineCurve(List<Point3d> points, List<double> parameters)
        {
            mPoints = points;
            mParameters = parameters;
        }

        public int PointCount => mPoints.Count;
        public Point3d Point(int index) => mPoints[index];
        public void SetPoint(int index, Point3d point) => mPoints[index] = point;
        public Polyline ToPolyline() => new Polyline(mPoints);

        public override Interval Domain => mPoints.Count == 0 ? new Interval(0, 0) : new Interval(mParameters[0], mParameters[mParameters.Count - 1]);
        public override bool IsValid => mPoints.Count >= 2;
        public override bool IsClosed => mPoints.Count >= 3 && base.IsClosed;

        private int SegmentIndex(double t)
        {
            int i = 0;
            while (i < mParameters.Count - 2 && t >= mParameters[i + 1])
                i++;
            return i;
        }

        public override Point3d PointAt(double t)
        {
            if (mPoints.Count == 1)
                return mPoints[0];
            int i = SegmentIndex(t);
            double s = (t - mParameters[i]) / (mParameters[i + 1] - mParameters[i]);
            return mPoints[i] + s * (mPoints[i + 1] - mPoints[i]);
        }

        public override Vector3d TangentAt(double t)
        {
            int i = SegmentIndex(t);
            Vector3d v = mPoints[i + 1] - mPoints[i];
            v.Unitize();
            return v;
        }

        public override bool Reverse()
        {
            mPoints.Reverse();
            var parameters = mParameters.Select(p => -p).Reverse().ToList();
            mParameters.Clear();
            mParameters.AddRange(parameters);
            return true;
        }

        public override Curve Trim(double t0, double t1)
        {
            var points = new List<Point3d> { PointAt(t0) };
            var parameters = new List<double> { t0 };
            for (int i = 0; i < mParameters.Count; i++)
                if (mParameters[i] > t0 && mParameters[i] < t1)
                {
                    points.Add(mPoints[i]);
                    parameters.Add(mParameters[i]);
                }
            points.Add(PointAt(t1));
            parameters.Add(t1);
            return new PolylineCurve(points, parameters);
        }

        public override bool Transform(Transform xform)
        {
            for (int i = 0; i < mPoints.Count; i++)
                mPoints[i] = xform * mPoints[i];
            return true;
        }

        public override GeometryBase Duplicate() => new PolylineCurve(mPoints.ToList(), mParameters.ToList());

        public override NurbsCurve ToNurbsCurve() => NurbsCurve.CreateDegreeOne(mPoints, mParameters);

        internal override List<double> SampleParameters() => mParameters.ToList();

        internal override List<double> PolylineParameters(double maxAngle, double tolerance, double maxEdgeLength) => SampleParameters();

        internal override Curve SimplifyCore(double distanceTolerance, double angleTolerance)
        {
            var points = new List<Point3d> { mPoints[0] };
            for (int i = 1; i < mPoints.Count - 1; i++)
            {
                var line = new Line(points[points.Count - 1], mPoints[i + 1]);
                if (line.DistanceTo(mPoints[i], true) > distanceTolerance)
                    points.Add(mPoints[i]);
            }
            points.Add(mPoints[mPoints.Count - 1]);
            if (points.Count == 2)
                return new LineCurve(points[0], points[1]);
            return points.Count == mPoints.Count ? null : new PolylineCurve(points);
        }
    }

    public class PolyCurve : Curve
    {
        private readonly List<Curve> mSegments = new List<Curve>();
        private double? mStart;

        public int SegmentCount => mSegments.Count;
        public Curve SegmentCurve(int index) => mSegments[index];
        public Curve[] Explode() => mSegments.Select(s => s.DuplicateCurve()).ToArray();

        public bool Append(Curve curve)
        {
            if (curve == null)
                return false;
            mSegments.Add(curve.DuplicateCurve());
            return true;
        }

        public bool Append(Line line) => Append(new LineCurve(line));
        public bool Append(Arc arc) => Append(new ArcCurve(arc));

        private double Start => mStart ?? (mSegments.Count > 0 ? mSegments[0].Domain.T0 : 0);

        private List<double> Offsets()
        {
            var offsets = new List<double>();
            double s = Start;
            foreach (Curve c in mSegments)
            {
                offsets.Add(s);
                s += c.Domain.Length;
            }
            offsets.Add(s);
            return offsets;
        }

        public override Interval Domain
        {
            get
            {
                var offsets = Offsets();
                return new Interval(offsets[0], offsets[offsets.Count - 1]);
            }
        }

        public override bool IsValid => mSegments.Count > 0 && mSegments.All(s => s.IsValid);
        public override bool IsDeformable => mSegments.All(s => s.IsDeformable);

        public override bool MakeDeformable()
        {
            for (int i = 0; i < mSegments.Count; i++)
                if (!mSegments[i].IsDeformable && !mSegments[i].MakeDeformable())
                    mSegments[i] = mSegments[i].ToNurbsCurve();
            return true;
        }

        private Curve Locate(double t, out double local)
        {
            var offsets = Offsets();
            int i = 0;
            while (i < mSegments.Count - 1 && t >= offsets[i + 1])
                i++;
            local = mSegments[i].Domain.T0 + (t - offsets[i]);
            return mSegments[i];
        }

        public override Point3d PointAt(double t)
        {
            if (mSegments.Count == 0)
                return Point3d.Unset;
            return Locate(t, out double local).PointAt(local);
        }

        public override Vector3d TangentAt(double t) => Locate(t, out double local).TangentAt(local);

        public override double GetLength() => mSegments.Sum(s => s.GetLength());

        public override bool Reverse()
        {
            if (mStart != null)
                mStart = -Domain.T1;
            mSegments.Reverse();
            foreach (Curve c in mSegments)
                c.Reverse();
            return true;
        }

        public override Curve Trim(double t0, double t1)
        {
            var offsets = Offsets();
            var result = new PolyCurve { mStart = t0 };
            for (int i = 0; i < mSegments.Count; i++)
            {
                double a = Math.Max(t0, offsets[i]), b = Math.Min(t1, offsets[i + 1]);
                if (b <= a)
                    continue;
                double shift = mSegments[i].Domain.T0 - offsets[i];
                result.mSegments.Add(mSegments[i].Trim(a + shift, b + shift));
            }
            return result;
        }

        public override bool Transform(Transform xform)
        {
            foreach (Curve c in mSegments)
                c.Transform(xform);
            return true;
        }

        public override GeometryBase Duplicate()
        {
            var copy = new PolyCurve { mStart = mStart };
            copy.mSegments.AddRange(mSegments.Select(s => s.DuplicateCurve()));
            return copy;
        }

        internal override List<double> SampleParameters()
        {
            var offsets = Offsets();
            var result = new List<double>();
            for (int i = 0; i < mSegments.Count; i++)
            {
                double shift = offsets[i] - mSegments[i].Domain.T0;
                foreach (double t in mSegments[i].SampleParameters())
                    if (result.Count == 0 || t + shift > result[result.Count - 1])
                        result.Add(t + shift);
            }
            return result;
        }

        internal override IEnumerable<Curve> PiecesForFitting() => mSegments.SelectMany(s => s.PiecesForFitting());

        public override NurbsCurve ToNurbsCurve()
        {
            var offsets = Offsets();
            var parts = new List<NurbsCurve>();
            for (int i = 0; i < mSegments.Count; i++)
            {
                NurbsCurve part = mSegments[i].ToNurbsCurve();
                part.Shift(offsets[i] - mSegments[i].Domain.T0);
                parts.Add(part);
            }
            return NurbsCurve.Join(parts);
        }

        internal override Curve SimplifyCore(double distanceTolerance, double angleTolerance)
        {
            var pieces = new List<Curve>();
            foreach (Curve piece in PiecesForFitting())
            {
                Curve simple = piece.SimplifyCore(distanceTolerance, angleTolerance) ?? piece.DuplicateCurve();
                if (simple is PolyCurve poly)
                    pieces.AddRange(poly.PiecesForFitting());
                else
                    pieces.Add(simple);
            }
            var merged = MergePieces(pieces, distanceTolerance, angleTolerance);
            if (merged.Count == 1)
                return merged[0];
            bool changed = merged.Count != mSegments.Count || merged.Zip(mSegments, (x, y) => x.GetType() != y.GetType()).Any(x => x);
            if (!changed)
                return null;
            var result = new PolyCurve();
            foreach (Curve piece in merged)
                result.Append(piece);
            return result;
        }
    }

    public struct ControlPoint
    {
        public Point3d Location { get; set; }
        public double Weight { get; set; }

        public ControlPoint(Point3d location) : this(location, 1.0) { }

        public ControlPoint(Point3d location, double weight)
        {
            Location = location;
            Weight = weight;
        }
    }

    public class NurbsCurvePointList : IEnumerable<ControlPoint>
    {
        private readonly List<ControlPoint> mPoints;

        internal NurbsCurvePointList(List<ControlPoint> points) { mPoints = points; }

        public int Count => mPoints.Count;

        public ControlPoint this[int index]
        {
            get => mPoints[index];
            set => mPoints[index] = value;
        }

        public bool SetPoint(int index, Point3d point)
        {
            mPoints[index] = new ControlPoint(point, mPoints[index].Weight);
            return true;
        }

        public bool SetPoint(int index, Point3d point, double weight)
        {
            mPoints[index] = new ControlPoint(point, weight);
            return true;
        }

        public IEnumerator<ControlPoint> GetEnumerator() => mPoints.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Knots of a NURBS curve: point count + degree - 1 of them.</summary>
    public class NurbsCurveKnotList : IEnumerable<double>
    {
        private readonly NurbsCurve mCurve;

        internal NurbsCurveKnotList(NurbsCurve curve) { mCurve = curve; }

        public int Count => mCurve.mKnots.Count;

        public double this[int index]
        {
            get => mCurve.mKnots[index];
            set => mCurve.mKnots[index] = value;
        }

        public bool IsClampedStart => Enumerable.Range(0, mCurve.Degree).All(i => mCurve.mKnots[i] == mCurve.mKnots[0]);
        public bool IsClampedEnd => Enumerable.Range(0, mCurve.Degree).All(i => mCurve.mKnots[Count - 1 - i] == mCurve.mKnots[Count - 1]);

        public IEnumerator<double> GetEnumerator() => mCurve.mKnots.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class NurbsCurve : Curve
    {
        internal int mOrder;
        internal List<ControlPoint> mPoints;
        internal List<double> mKnots;

        /// <summary>A clamped, uniform curve with its points at the origin (the dimension is always 3 here).</summary>
        public NurbsCurve(int dimension, bool rational, int order, int pointCount)
        {
            mOrder = order;
            mPoints = Enumerable.Repeat(new ControlPoint(Point3d.Origin, 1.0), pointCount).ToList();
            int degree = order - 1;
            mKnots = Enumerable.Range(0, pointCount + degree - 1).Select(i => (double)Math.Max(0, Math.Min(i - (degree - 1), pointCount - degree))).ToList();
        }

        private NurbsCurve(int order, List<ControlPoint> points, List<double> knots)
        {
            mOrder = order;
            mPoints = points;
            mKnots = knots;
        }

        public int Degree => mOrder - 1;
        public int Order => mOrder;
        /// <summary>
        /// Rationality is read only from the weights, so the rational argument of the public
        /// constructor has no effect and such a curve reports false until a weight differs from 1.
        /// In RhinoCommon that argument sets the flag.
        /// </summary>
        public bool IsRational => mPoints.Any(p => p.Weight != 1.0);
        public NurbsCurvePointList Points => new NurbsCurvePointList(mPoints);
        public NurbsCurveKnotList Knots => new NurbsCurveKnotList(this);

        public override Interval Domain => new Interval(mKnots[Degree - 1], mKnots[mPoints.Count - 1]);
        public override bool IsValid => mOrder >= 2 && mPoints.Count >= mOrder && mKnots.Count == mPoints.Count + Degree - 1;

        internal static NurbsCurve CreateDegreeOne(IList<Point3d> points, IList<double> parameters) =>
            new NurbsCurve(2, points.Select(p => new ControlPoint(p)).ToList(), parameters.ToList());

        /// <summary>A rational quadratic curve of pieces of at most a quarter turn each.</summary>
        public static NurbsCurve CreateFromArc(Arc arc)
        {
            int pieces = Math.Max(1, (int)Math.Ceiling(Math.Abs(arc.Angle) / (Math.PI / 2) - 1e-9));
            double step = arc.Angle / pieces;
            double w = Math.Cos(step / 2);
            var points = new List<ControlPoint>();
            var knots = new List<double>();
            for (int i = 0; i < pieces; i++)
            {
                double a0 = arc.StartAngle + i * step;
                if (i == 0)
                    points.Add(new ControlPoint(arc.PointAt(a0)));
                Vector3d mid = Math.Cos(a0 + step / 2) * arc.Plane.XAxis + Math.Sin(a0 + step / 2) * arc.Plane.YAxis;
                points.Add(new ControlPoint(arc.Center + (arc.Radius / w) * mid, w));
                points.Add(new ControlPoint(arc.PointAt(a0 + step)));
                knots.Add(a0);
                knots.Add(a0);
            }
            knots.Add(arc.EndAngle);
            knots.Add(arc.EndAngle);
            return new NurbsCurve(3, points, knots);
        }

        internal static NurbsCurve Join(List<NurbsCurve> parts)
        {
            int degree = parts.Max(p => p.Degree);
            var result = (NurbsCurve)parts[0].Duplicate();
            result.IncreaseDegree(degree);
            result.Clamp();
            for (int i = 1; i < parts.Count; i++)
            {
                var part = (NurbsCurve)parts[i].Duplicate();
                part.IncreaseDegree(degree);
                part.Clamp();
                double scale = result.mPoints[result.mPoints.Count - 1].Weight / part.mPoints[0].Weight;
                result.mPoints.AddRange(part.mPoints.Skip(1).Select(p => new ControlPoint(p.Location, p.Weight * scale)));
                result.mKnots.AddRange(part.mKnots.Skip(degree));
            }
            return result;
        }

        internal void Shift(double delta)
        {
            for (int i = 0; i < mKnots.Count; i++)
                mKnots[i] += delta;
        }

        private List<double> FullKnots()
        {
            var u = new List<double> { mKnots[0] };
            u.AddRange(mKnots);
            u.Add(mKnots[mKnots.Count - 1]);
            return u;
        }

        private static double[] Homogeneous(ControlPoint p) => new[] { p.Location.X * p.Weight, p.Location.Y * p.Weight, p.Location.Z * p.Weight, p.Weight };

        private static ControlPoint FromHomogeneous(double[] h) => new ControlPoint(new Point3d(h[0] / h[3], h[1] / h[3], h[2] / h[3]), h[3]);

        private static double[] Lerp(double[] a, double[] b, double alpha) => new[]
        {
            (1 - alpha) * a[0] + alpha * b[0], (1 - alpha) * a[1] + alpha * b[1], (1 - alpha) * a[2] + alpha * b[2], (1 - alpha) * a[3] + alpha * b[3],
        };

        public override Point3d PointAt(double t)
        {
            int p = Degree, n = mPoints.Count;
            var u = FullKnots();
            int k = p;
            while (k < n - 1 && t >= u[k + 1])
                k++;
            var d = new double[p + 1][];
            for (int j = 0; j <= p; j++)
                d[j] = Homogeneous(mPoints[j + k - p]);
            for (int r = 1; r <= p; r++)
                for (int j = p; j >= r; j--)
                {
                    double den = u[j + 1 + k - r] - u[j + k - p];
                    double alpha = den == 0 ? 0 : (t - u[j + k - p]) / den;
                    d[j] = Lerp(d[j - 1], d[j], alpha);
                }
            return FromHomogeneous(d[p]).Location;
        }

        /// <summary>Inserts a knot once (Boehm), keeping the shape.</summary>
        private void InsertKnot(double value)
        {
            int p = Degree, n = mPoints.Count;
            var u = FullKnots();
            int k = -1;
            for (int i = 0; i < u.Count - 1; i++)
                if (u[i] <= value && value < u[i + 1])
                    k = i;
            if (k < 0)
                return;
            int s = u.Count(x => x == value);
            var q = new List<double[]>();
            for (int i = 0; i <= n; i++)
            {
                if (i <= k - p)
                    q.Add(Homogeneous(mPoints[i]));
                else if (i >= k - s + 1)
                    q.Add(Homogeneous(mPoints[i - 1]));
                else
                {
                    double alpha = (value - u[i]) / (u[i + p] - u[i]);
                    q.Add(alpha == 0 ? Homogeneous(mPoints[i - 1]) : Lerp(Homogeneous(mPoints[i - 1]), Homogeneous(mPoints[i]), alpha));
                }
            }
            mPoints = q.Select(FromHomogeneous).ToList();
            int at = mKnots.FindIndex(x => x > value);
            if (at < 0)
                mKnots.Add(value);
            else
                mKnots.Insert(at, value);
        }

        private void RaiseMultiplicity(double value, int multiplicity)
        {
            int guard = 0;
            while (mKnots.Count(x => x == value) < multiplicity && guard++ < multiplicity)
                InsertKnot(value);
        }

        /// <summary>Keeps the part over [t0, t1], making both ends clamped.</summary>
        private void ClampTo(double t0, double t1)
        {
            int p = Degree;
            RaiseMultiplicity(t0, p);
            RaiseMultiplicity(t1, p);
            int i0 = mKnots.IndexOf(t0);
            int i1 = mKnots.LastIndexOf(t1);
            var knots = mKnots.GetRange(i0, i1 - i0 + 1);
            mPoints = mPoints.GetRange(i0, knots.Count - p + 1);
            mKnots = knots;
        }

        private void Clamp()
        {
            Interval d = Domain;
            ClampTo(d.T0, d.T1);
        }

        /// <summary>Inserts knots until every span is a Bezier piece of its own.</summary>
        public bool MakePiecewiseBezier(bool setEndWeightsToOne)
        {
            Clamp();
            Interval d = Domain;
            foreach (double value in mKnots.Where(x => x > d.T0 && x < d.T1).Distinct().ToList())
                RaiseMultiplicity(value, Degree);
            if (setEndWeightsToOne && mPoints[0].Weight != 1.0)
            {
                double w = mPoints[0].Weight;
                mPoints = mPoints.Select(cp => new ControlPoint(cp.Location, cp.Weight / w)).ToList();
            }
            return true;
        }

        /// <summary>Raises the degree (the result is piecewise Bezier), keeping the shape.</summary>
        public bool IncreaseDegree(int desiredDegree)
        {
            int p = Degree;
            if (desiredDegree < p)
                return false;
            if (desiredDegree == p)
                return true;
            MakePiecewiseBezier(false);
            var breaks = mKnots.Distinct().ToList();
            var points = new List<double[]>();
            for (int seg = 0; seg < breaks.Count - 1; seg++)
            {
                var bezier = mPoints.GetRange(seg * p, p + 1).Select(Homogeneous).ToList();
                for (int deg = p; deg < desiredDegree; deg++)
                {
                    var raised = new List<double[]> { bezier[0] };
                    for (int i = 1; i <= deg; i++)
                        raised.Add(Lerp(bezier[i], bezier[i - 1], (double)i / (deg + 1)));
                    raised.Add(bezier[deg]);
                    bezier = raised;
                }
                points.AddRange(seg == 0 ? bezier : bezier.Skip(1));
            }
            mOrder = desiredDegree + 1;
            mPoints = points.Select(FromHomogeneous).ToList();
            mKnots = breaks.SelectMany(b => Enumerable.Repeat(b, desiredDegree)).ToList();
            return true;
        }

        public override bool Reverse()
        {
            mPoints.Reverse();
            mKnots = mKnots.Select(k => -k).Reverse().ToList();
            return true;
        }

        public override Curve Trim(double t0, double t1)
        {
            var copy = (NurbsCurve)Duplicate();
            copy.ClampTo(t0, t1);
            return copy;
        }

        public override bool Transform(Transform xform)
        {
            mPoints = mPoints.Select(cp => new ControlPoint(xform * cp.Location, cp.Weight)).ToList();
            return true;
        }

        public override GeometryBase Duplicate() => new NurbsCurve(mOrder, mPoints.ToList(), mKnots.ToList());

        public override NurbsCurve ToNurbsCurve() => (NurbsCurve)Duplicate();

        internal override List<double> SpanParameters()
        {
            Interval d = Domain;
            return mKnots.Where(x => x >= d.T0 && x <= d.T1).Distinct().ToList();
        }

        internal override List<double> SampleParameters()
        {
            var breaks = SpanParameters();
            int perSpan = Degree == 1 && !IsRational ? 1 : 64;
            var result = new List<double>();
            for (int i = 0; i < breaks.Count - 1; i++)
                for (int j = 0; j < perSpan; j++)
                    result.Add(breaks[i] + j * (breaks[i + 1] - breaks[i]) / perSpan);
            result.Add(breaks[breaks.Count - 1]);
            return result;
        }

        internal override List<double> PolylineParameters(double maxAngle, double tolerance, double maxEdgeLength) =>
            Degree == 1 && !IsRational ? SampleParameters() : base.PolylineParameters(maxAngle, tolerance, maxEdgeLength);

        internal override Curve SimplifyCore(double distanceTolerance, double angleTolerance)
        {
            if (Degree == 1 && !IsRational)
            {
                var poly = new PolylineCurve(mPoints.Select(cp => cp.Location));
                return poly.SimplifyCore(distanceTolerance, angleTolerance) ?? poly;
            }
            // Split at fully multiple knots, make each piece a line or an arc where it is one, then join neighbours that are one line or one arc.
            Interval d = Domain;
            var breaks = mKnots.Where(x => x > d.T0 && x < d.T1).Distinct().Where(x => mKnots.Count(y => y == x) >= Degree).ToList();
            var pieces = breaks.Count > 0 ? Split(breaks) : new Curve[] { this };
            var simple = pieces.Select(c => c.FitLineOrArc(distanceTolerance)).ToList();
            if (simple.All(c => c == null))
                return null;
            var merged = MergePieces(simple.Select((c, i) => c ?? pieces[i]).ToList(), distanceTolerance, angleTolerance);
            if (merged.Count == 1)
                return merged[0];
            var result = new PolyCurve();
            foreach (Curve piece in merged)
                result.Append(piece);
            return result;
        }
    }
}
