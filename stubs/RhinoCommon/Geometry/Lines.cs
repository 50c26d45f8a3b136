// Stand-in for RhinoCommon (the CAD host's API): lines, arcs, circles, polylines and rectangles.
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Collections;

namespace Rhino.Geometry
{
    public struct Line
    {
        public Point3d From { get; set; }
        public Point3d To { get; set; }

        public Line(Point3d from, Point3d to) { From = from; To = to; }
        public Line(Point3d start, Vector3d span) { From = start; To = start + span; }

        public static Line Unset => new Line(Point3d.Unset, Point3d.Unset);

        public double FromX { get => From.X; set => From = new Point3d(value, From.Y, From.Z); }
        public double FromY { get => From.Y; set => From = new Point3d(From.X, value, From.Z); }
        public double FromZ { get => From.Z; set => From = new Point3d(From.X, From.Y, value); }
        public double ToX { get => To.X; set => To = new Point3d(value, To.Y, To.Z); }
        public double ToY { get => To.Y; set => To = new Point3d(To.X, value, To.Z); }
        public double ToZ { get => To.Z; set => To = new Point3d(To.X, To.Y, value); }

        public bool IsValid => From.IsValid && To.IsValid && From != To;
        public double Length => From.DistanceTo(To);
        public Vector3d Direction => To - From;

        public Vector3d UnitTangent
        {
            get
            {
                Vector3d v = Direction;
                v.Unitize();
                return v;
            }
        }

        public BoundingBox BoundingBox => new BoundingBox(new[] { From, To });

        /// <summary>Point at a normalized parameter: 0 is From, 1 is To.</summary>
        public Point3d PointAt(double t) => From + t * (To - From);

        public double ClosestParameter(Point3d point)
        {
            Vector3d d = Direction;
            double l2 = d * d;
            return l2 > 0 ? ((point - From) * d) / l2 : 0;
        }

        public Point3d ClosestPoint(Point3d point, bool limitToFiniteSegment)
        {
            double t = ClosestParameter(point);
            if (limitToFiniteSegment)
                t = Math.Max(0, Math.Min(1, t));
            return PointAt(t);
        }

        public double DistanceTo(Point3d point, bool limitToFiniteSegment) => ClosestPoint(point, limitToFiniteSegment).DistanceTo(point);

        public void Flip()
        {
            Point3d p = From;
            From = To;
            To = p;
        }

        public bool Transform(Transform xform)
        {
            From = xform * From;
            To = xform * To;
            return true;
        }

        /// <summary>Makes the infinite line through this one span the box, plus an additional length at both ends.</summary>
        public bool ExtendThroughBox(BoundingBox box, double additionalLength)
        {
            if (!box.IsValid || !IsValid)
                return false;
            Point3d from = From;
            Vector3d d = Direction;
            double l2 = d * d;
            double tMin = double.MaxValue, tMax = double.MinValue;
            foreach (Point3d c in box.GetCorners())
            {
                double t = ((c - from) * d) / l2;
                tMin = Math.Min(tMin, t);
                tMax = Math.Max(tMax, t);
            }
            double extra = additionalLength / Math.Sqrt(l2);
            From = from + (tMin - extra) * d;
            To = from + (tMax + extra) * d;
            return true;
        }

        public NurbsCurve ToNurbsCurve() => new LineCurve(this).ToNurbsCurve();

        public static bool operator ==(Line a, Line b) => a.From == b.From && a.To == b.To;
        public static bool operator !=(Line a, Line b) => !(a == b);
        public override bool Equals(object obj) => obj is Line l && this == l;
        public override int GetHashCode() => From.GetHashCode() ^ (To.GetHashCode() * 397);
        public override string ToString() => From + "," + To;
    }

    public struct Circle
    {
        public Plane Plane { get; set; }
        public double Radius { get; set; }

        public Circle(Plane plane, double radius) { Plane = plane; Radius = radius; }

        /// <summary>The circle through three points, running from the first through the second to the third.</summary>
        public Circle(Point3d point1, Point3d point2, Point3d point3)
        {
            Vector3d a = point1 - point3, b = point2 - point3;
            Vector3d axb = Vector3d.CrossProduct(a, b);
            double d = 2 * (axb * axb);
            if (!(d > 0))
            {
                Plane = Plane.Unset;
                Radius = RhinoMath.UnsetValue;
                return;
            }
            Vector3d c = Vector3d.CrossProduct((a * a) * b - (b * b) * a, axb) / d;
            Point3d center = point3 + c;
            Vector3d x = point1 - center;
            Vector3d n = Vector3d.CrossProduct(point2 - point1, point3 - point2);
            Plane = new Plane(center, x, Vector3d.CrossProduct(n, x));
            Radius = x.Length;
        }

        public bool IsValid => Plane.IsValid && RhinoMath.IsValidDouble(Radius) && Radius > 0;

        public Point3d PointAt(double t) => Plane.PointAt(Radius * Math.Cos(t), Radius * Math.Sin(t));

        public bool ClosestParameter(Point3d testPoint, out double t)
        {
            Plane.ClosestParameter(testPoint, out double u, out double v);
            t = Math.Atan2(v, u);
            if (t < 0)
                t += 2 * Math.PI;
            return true;
        }

        public bool Transform(Transform xform)
        {
            var plane = Plane;
            Point3d onCircle = xform * PointAt(0);
            plane.Transform(xform);
            Radius = onCircle.DistanceTo(plane.Origin);
            Plane = plane;
            return true;
        }

        public NurbsCurve ToNurbsCurve() => new Arc(this, 2 * Math.PI).ToNurbsCurve();
    }

    public struct Arc
    {
        public Plane Plane { get; set; }
        public double Radius { get; set; }
        public Interval AngleDomain { get; set; }

        public Arc(Plane plane, double radius, double angleRadians)
        {
            Plane = plane;
            Radius = radius;
            AngleDomain = new Interval(0, angleRadians);
        }

        public Arc(Circle circle, double angleRadians) : this(circle.Plane, circle.Radius, angleRadians) { }

        public Arc(Circle circle, Interval angleIntervalRadians)
        {
            Plane = circle.Plane;
            Radius = circle.Radius;
            AngleDomain = angleIntervalRadians;
        }

        /// <summary>The arc from the start point through the interior point to the end point.</summary>
        public Arc(Point3d startPoint, Point3d pointOnInterior, Point3d endPoint)
        {
            var circle = new Circle(startPoint, pointOnInterior, endPoint);
            Plane = circle.Plane;
            Radius = circle.Radius;
            if (!circle.IsValid)
            {
                AngleDomain = Interval.Unset;
                return;
            }
            circle.ClosestParameter(endPoint, out double end);
            AngleDomain = new Interval(0, end);
        }

        /// <summary>The arc that starts at a point with a given tangent and ends at another point.</summary>
        public Arc(Point3d pointA, Vector3d tangentA, Point3d pointB)
        {
            Vector3d chord = pointB - pointA;
            Vector3d n = Vector3d.CrossProduct(tangentA, chord);
            Vector3d toCenter = Vector3d.CrossProduct(n, tangentA);
            toCenter.Unitize();
            double denom = 2 * (toCenter * chord);
            if (Math.Abs(denom) < RhinoMath.ZeroTolerance)
            {
                this = Unset;
                return;
            }
            double r = (chord * chord) / denom;
            Point3d center = pointA + r * toCenter;
            Vector3d x = pointA - center;
            Plane = new Plane(center, x, Vector3d.CrossProduct(n, x));
            Radius = Math.Abs(r);
            var circle = new Circle(Plane, Radius);
            circle.ClosestParameter(pointB, out double end);
            AngleDomain = new Interval(0, end);
        }

        public static Arc Unset => new Arc { Plane = Plane.Unset, Radius = RhinoMath.UnsetValue, AngleDomain = Interval.Unset };

        public Point3d Center => Plane.Origin;
        public double StartAngle => AngleDomain.T0;
        public double EndAngle => AngleDomain.T1;
        public double Angle => AngleDomain.Length;
        public double Length => Math.Abs(Angle * Radius);
        public bool IsCircle => Math.Abs(Math.Abs(Angle) - 2 * Math.PI) <= RhinoMath.ZeroTolerance;
        public bool IsValid => Plane.IsValid && RhinoMath.IsValidDouble(Radius) && Radius > 0 && AngleDomain.IsValid && Angle > 0 && Angle <= 2 * Math.PI + RhinoMath.ZeroTolerance;
        public Point3d StartPoint => PointAt(StartAngle);
        public Point3d MidPoint => PointAt(AngleDomain.Mid);
        public Point3d EndPoint => PointAt(EndAngle);

        public BoundingBox BoundingBox
        {
            get
            {
                var box = new BoundingBox(new[] { StartPoint, EndPoint });
                // Extremes along each world axis lie where the tangent is perpendicular to it.
                for (int axis = 0; axis < 3; axis++)
                {
                    double a = axis == 0 ? Plane.XAxis.X : axis == 1 ? Plane.XAxis.Y : Plane.XAxis.Z;
                    double b = axis == 0 ? Plane.YAxis.X : axis == 1 ? Plane.YAxis.Y : Plane.YAxis.Z;
                    double t0 = Math.Atan2(b, a);
                    for (int k = -4; k <= 4; k++)
                    {
                        double t = t0 + k * Math.PI;
                        if (t >= StartAngle && t <= EndAngle)
                            box.Union(PointAt(t));
                    }
                }
                return box;
            }
        }

        public Point3d PointAt(double t) => Plane.PointAt(Radius * Math.Cos(t), Radius * Math.Sin(t));

        public Vector3d TangentAt(double t)
        {
            Vector3d v = -Math.Sin(t) * Plane.XAxis + Math.Cos(t) * Plane.YAxis;
            v.Unitize();
            return v;
        }

        public double ClosestParameter(Point3d testPoint)
        {
            Plane.ClosestParameter(testPoint, out double u, out double v);
            double t = Math.Atan2(v, u);
            while (t < StartAngle)
                t += 2 * Math.PI;
            while (t > StartAngle + 2 * Math.PI)
                t -= 2 * Math.PI;
            if (t <= EndAngle)
                return t;
            // Outside the arc: the nearer end.
            return testPoint.DistanceTo(StartPoint) <= testPoint.DistanceTo(EndPoint) ? StartAngle : EndAngle;
        }

        public Point3d ClosestPoint(Point3d testPoint) => PointAt(ClosestParameter(testPoint));

        public void Reverse()
        {
            var plane = Plane;
            plane.YAxis = -plane.YAxis;
            plane.ZAxis = -plane.ZAxis;
            Plane = plane;
            AngleDomain = new Interval(-AngleDomain.T1, -AngleDomain.T0);
        }

        public bool Transform(Transform xform)
        {
            Point3d start = xform * StartPoint, mid = xform * MidPoint, end = xform * EndPoint;
            if (IsCircle)
            {
                var circle = new Circle(Plane, Radius);
                circle.Transform(xform);
                this = new Arc(circle, AngleDomain);
                return true;
            }
            this = new Arc(start, mid, end);
            return IsValid;
        }

        public NurbsCurve ToNurbsCurve() => NurbsCurve.CreateFromArc(this);

        public static bool operator ==(Arc a, Arc b) => a.Plane.Origin == b.Plane.Origin && a.Plane.XAxis == b.Plane.XAxis && a.Plane.YAxis == b.Plane.YAxis && a.Radius == b.Radius && a.AngleDomain == b.AngleDomain;
        public static bool operator !=(Arc a, Arc b) => !(a == b);
        public override bool Equals(object obj) => obj is Arc a && this == a;
        public override int GetHashCode() => Plane.Origin.GetHashCode() ^ Radius.GetHashCode() ^ AngleDomain.GetHashCode();
    }

    /// <summary>An ordered list of points joined by straight segments.</summary>
    public class Polyline : Point3dList
    {
        public Polyline(IEnumerable<Point3d> collection) : base(collection) { }

        /// <summary>
        /// With fewer than two points this stub returns an empty array, whereas RhinoCommon's
        /// Polyline.GetSegments returns null in that case.
        /// </summary>
        public Line[] GetSegments()
        {
            var segments = new List<Line>();
            for (int i = 1; i < Count; i++)
                segments.Add(new Line(this[i - 1], this[i]));
            return segments.ToArray();
        }

    }

    public struct Rectangle3d
    {
        public Plane Plane { get; set; }
        public Interval X { get; set; }
        public Interval Y { get; set; }

        public Rectangle3d(Plane plane, Interval width, Interval height)
        {
            Plane = plane;
            X = width;
            Y = height;
        }

        /// <summary>Corners counter-clockwise from (X.T0, Y.T0).</summary>
        public Point3d Corner(int index)
        {
            switch (index)
            {
                case 0: return Plane.PointAt(X.T0, Y.T0);
                case 1: return Plane.PointAt(X.T1, Y.T0);
                case 2: return Plane.PointAt(X.T1, Y.T1);
                case 3: return Plane.PointAt(X.T0, Y.T1);
                default: return Point3d.Unset;
            }
        }

        public Polyline ToPolyline() => new Polyline(new[] { Corner(0), Corner(1), Corner(2), Corner(3), Corner(0) });
        public NurbsCurve ToNurbsCurve() => new PolylineCurve(ToPolyline()).ToNurbsCurve();
    }
}

namespace Rhino.Collections
{
    using Rhino.Geometry;

    public class Point3dList : List<Point3d>
    {
        public Point3dList(IEnumerable<Point3d> collection) : base(collection) { }
    }
}
