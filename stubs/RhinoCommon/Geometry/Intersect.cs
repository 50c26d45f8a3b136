// Stand-in for RhinoCommon (the CAD host's API): curve and plane intersections.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry.Intersect
{
    public class IntersectionEvent
    {
        public Point3d PointA { get; internal set; }
        public Point3d PointB { get; internal set; }
        public double ParameterA { get; internal set; }
        public double ParameterB { get; internal set; }
    }

    public class CurveIntersections : List<IntersectionEvent>
    {
    }

    public static class Intersection
    {
        public static bool PlanePlane(Plane planeA, Plane planeB, out Line intersectionLine)
        {
            Vector3d na = planeA.ZAxis, nb = planeB.ZAxis;
            Vector3d dir = Vector3d.CrossProduct(na, nb);
            if (dir.Length <= RhinoMath.ZeroTolerance * na.Length * nb.Length)
            {
                intersectionLine = Line.Unset;
                return false;
            }
            // The point of the line nearest to planeA's origin.
            double da = na * new Vector3d(planeA.Origin), db = nb * new Vector3d(planeB.Origin);
            double d2 = dir * dir;
            Point3d p = (Point3d)((Vector3d.CrossProduct(nb, dir) * da + Vector3d.CrossProduct(dir, na) * db) / d2);
            Vector3d toP = planeA.Origin - p;
            p = p + ((toP * dir) / d2) * dir;
            dir.Unitize();
            intersectionLine = new Line(p, p + dir);
            return true;
        }

        /// <summary>Where two curves meet (within the tolerance), found on their polylines and refined by Newton steps.</summary>
        public static CurveIntersections CurveCurve(Curve curveA, Curve curveB, double tolerance, double overlapTolerance)
        {
            // The overlapTolerance argument is ignored, and only point events are produced, so an
            // overlapping stretch comes back as separate nearby points; RhinoCommon instead
            // reports such a stretch as an overlap event with its own ranges on both curves.
            var result = new CurveIntersections();
            var ta = Curve.Refine(curveA.SampleParameters(), 2);
            var tb = Curve.Refine(curveB.SampleParameters(), 2);
            var pa = ta.Select(curveA.PointAt).ToList();
            var pb = tb.Select(curveB.PointAt).ToList();
            double slack = Math.Max(tolerance, 1e-9) + Sag(curveA, ta, pa) + Sag(curveB, tb, pb);
            for (int i = 1; i < pa.Count; i++)
                for (int j = 1; j < pb.Count; j++)
                {
                    if (!SegmentClosest(pa[i - 1], pa[i], pb[j - 1], pb[j], out double sa, out double sb, out double distance) || distance > slack)
                        continue;
                    double a = ta[i - 1] + sa * (ta[i] - ta[i - 1]);
                    double b = tb[j - 1] + sb * (tb[j] - tb[j - 1]);
                    Refine(curveA, curveB, ref a, ref b);
                    Point3d qa = curveA.PointAt(a), qb = curveB.PointAt(b);
                    if (qa.DistanceTo(qb) > tolerance)
                        continue;
                    if (result.Any(e => e.PointA.DistanceTo(qa) <= tolerance))
                        continue;
                    result.Add(new IntersectionEvent { PointA = qa, PointB = qb, ParameterA = a, ParameterB = b });
                }
            return result;
        }

        /// <summary>Where a curve crosses or touches itself away from its neighbouring pieces and its closing point.</summary>
        public static CurveIntersections CurveSelf(Curve curve, double tolerance)
        {
            var result = new CurveIntersections();
            // Points and parameters here come from the sampled polyline and are not refined onto
            // the curve, so they can lie off the curve by up to its sag; RhinoCommon returns
            // points that lie on the curve.
            var t = Curve.Refine(curve.SampleParameters(), 2);
            var p = t.Select(curve.PointAt).ToList();
            int n = p.Count - 1;
            bool closed = curve.IsClosed;
            for (int i = 1; i <= n; i++)
                for (int j = i + 2; j <= n; j++)
                {
                    if (closed && i == 1 && j == n)
                        continue;
                    if (!SegmentClosest(p[i - 1], p[i], p[j - 1], p[j], out double sa, out double sb, out double distance) || distance > tolerance)
                        continue;
                    Point3d q = p[i - 1] + sa * (p[i] - p[i - 1]);
                    if (result.Any(e => e.PointA.DistanceTo(q) <= tolerance))
                        continue;
                    result.Add(new IntersectionEvent
                    {
                        PointA = q,
                        PointB = p[j - 1] + sb * (p[j] - p[j - 1]),
                        ParameterA = t[i - 1] + sa * (t[i] - t[i - 1]),
                        ParameterB = t[j - 1] + sb * (t[j] - t[j - 1]),
                    });
                }
            return result;
        }

        private static double Sag(Curve curve, List<double> t, List<Point3d> p)
        {
            double sag = 0;
            for (int i = 1; i < p.Count; i++)
                sag = Math.Max(sag, new Line(p[i - 1], p[i]).DistanceTo(curve.PointAt(0.5 * (t[i - 1] + t[i])), true));
            return 2 * sag;
        }

        private static void Refine(Curve curveA, Curve curveB, ref double a, ref double b)
        {
            Interval da = curveA.Domain, db = curveB.Domain;
            double ha = 1e-7 * Math.Max(1e-9, Math.Abs(da.Length)), hb = 1e-7 * Math.Max(1e-9, Math.Abs(db.Length));
            for (int k = 0; k < 30; k++)
            {
                Point3d qa = curveA.PointAt(a), qb = curveB.PointAt(b);
                Vector3d r = qa - qb;
                if (r.Length < 1e-13)
                    break;
                Vector3d ua = (curveA.PointAt(Math.Min(da.Max, a + ha)) - curveA.PointAt(Math.Max(da.Min, a - ha))) / (Math.Min(da.Max, a + ha) - Math.Max(da.Min, a - ha));
                Vector3d ub = (curveB.PointAt(Math.Min(db.Max, b + hb)) - curveB.PointAt(Math.Max(db.Min, b - hb))) / (Math.Min(db.Max, b + hb) - Math.Max(db.Min, b - hb));
                // Least squares for r + ua*x - ub*y = 0.
                double aa = ua * ua, ab = -(ua * ub), bb = ub * ub, ra = -(r * ua), rb = r * ub;
                double det = aa * bb - ab * ab;
                if (Math.Abs(det) < 1e-30)
                    break;
                double x = (ra * bb - ab * rb) / det, y = (aa * rb - ab * ra) / det;
                a = Math.Max(da.Min, Math.Min(da.Max, a + x));
                b = Math.Max(db.Min, Math.Min(db.Max, b + y));
                if (Math.Abs(x) < 1e-15 * Math.Max(1, Math.Abs(a)) && Math.Abs(y) < 1e-15 * Math.Max(1, Math.Abs(b)))
                    break;
            }
        }

        /// <summary>The closest points of two segments, as fractions along each.</summary>
        private static bool SegmentClosest(Point3d p0, Point3d p1, Point3d q0, Point3d q1, out double s, out double t, out double distance)
        {
            Vector3d d1 = p1 - p0, d2 = q1 - q0, r = p0 - q0;
            double a = d1 * d1, e = d2 * d2, f = d2 * r;
            s = t = 0;
            if (a <= 1e-30 && e <= 1e-30)
            {
                distance = p0.DistanceTo(q0);
                return true;
            }
            if (a <= 1e-30)
            {
                t = Clamp(f / e);
            }
            else
            {
                double c = d1 * r;
                if (e <= 1e-30)
                {
                    s = Clamp(-c / a);
                }
                else
                {
                    double b = d1 * d2, denom = a * e - b * b;
                    s = denom > 1e-30 * a * e ? Clamp((b * f - c * e) / denom) : 0;
                    t = (b * s + f) / e;
                    if (t < 0)
                    {
                        t = 0;
                        s = Clamp(-c / a);
                    }
                    else if (t > 1)
                    {
                        t = 1;
                        s = Clamp((b - c) / a);
                    }
                }
            }
            distance = (p0 + s * d1).DistanceTo(q0 + t * d2);
            return true;
        }

        private static double Clamp(double x) => Math.Max(0, Math.Min(1, x));
    }
}
