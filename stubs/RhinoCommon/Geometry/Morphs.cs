// Stand-in for RhinoCommon (the CAD host's API): space morphs.
using System;
using System.Linq;

namespace Rhino.Geometry
{
    public abstract class SpaceMorph
    {
        public abstract Point3d MorphPoint(Point3d point);

        public static bool IsMorphable(GeometryBase geometry) => geometry is Curve || geometry is Mesh || geometry is Brep || geometry is Point;

        /// <summary>Moves the geometry's points (control points, vertices, line ends; arcs through their start, middle and end).</summary>
        public bool Morph(GeometryBase geometry)
        {
            switch (geometry)
            {
                case LineCurve line:
                    line.Line = new Line(MorphPoint(line.Line.From), MorphPoint(line.Line.To));
                    return true;
                case ArcCurve arc:
                    arc.SetArc(new Arc(MorphPoint(arc.Arc.StartPoint), MorphPoint(arc.Arc.MidPoint), MorphPoint(arc.Arc.EndPoint)));
                    return true;
                case PolylineCurve poly:
                    for (int i = 0; i < poly.PointCount; i++)
                        poly.SetPoint(i, MorphPoint(poly.Point(i)));
                    return true;
                case PolyCurve poly:
                    for (int i = 0; i < poly.SegmentCount; i++)
                        Morph(poly.SegmentCurve(i));
                    return true;
                case NurbsCurve nurbs:
                    for (int i = 0; i < nurbs.Points.Count; i++)
                        nurbs.Points.SetPoint(i, MorphPoint(nurbs.Points[i].Location), nurbs.Points[i].Weight);
                    return true;
                case Mesh mesh:
                    for (int i = 0; i < mesh.Vertices.Count; i++)
                    {
                        Point3d p = MorphPoint(mesh.Vertices[i]);
                        mesh.Vertices[i] = new Point3f((float)p.X, (float)p.Y, (float)p.Z);
                    }
                    return true;
                case Brep brep:
                    foreach (BrepLoop loop in brep.Loops)
                        Morph(loop.mCurve);
                    return true;
                case Point point:
                    point.Location = MorphPoint(point.Location);
                    return true;
                default:
                    return false;
            }
        }
    }
}

namespace Rhino.Geometry.Morphs
{
    /// <summary>
    /// Carries points along one curve onto another: a point's distance along the first curve, and its offsets across
    /// it (level and up), are laid off along and across the second. Without stretching the distance is kept; with it
    /// the distance is scaled by the ratio of the lengths.
    /// </summary>
    public class FlowSpaceMorph : SpaceMorph
    {
        private readonly Curve mCurve0, mCurve1;
        private readonly bool mPreventStretching;

        public FlowSpaceMorph(Curve curve0, Curve curve1, bool preventStretching)
        {
            mCurve0 = curve0.DuplicateCurve();
            mCurve1 = curve1.DuplicateCurve();
            mPreventStretching = preventStretching;
        }

        private static void Frame(Curve curve, double t, out Vector3d tangent, out Vector3d across, out Vector3d up)
        {
            tangent = curve.TangentAt(t);
            up = Vector3d.ZAxis - (Vector3d.ZAxis * tangent) * tangent;
            if (!up.Unitize())
            {
                up = Vector3d.XAxis - (Vector3d.XAxis * tangent) * tangent;
                up.Unitize();
            }
            across = Vector3d.CrossProduct(up, tangent);
        }

        public override Point3d MorphPoint(Point3d point)
        {
            mCurve0.ClosestPoint(point, out double t0);
            Point3d on0 = mCurve0.PointAt(t0);
            Frame(mCurve0, t0, out Vector3d tan0, out Vector3d across0, out Vector3d up0);
            Vector3d offset = point - on0;
            double along = offset * tan0;
            double length0 = mCurve0.Trim(mCurve0.Domain.T0, t0)?.GetLength() ?? 0;
            if (t0 <= mCurve0.Domain.T0)
                length0 = 0;
            double length1 = mPreventStretching ? length0 : length0 * mCurve1.GetLength() / mCurve0.GetLength();
            double total1 = mCurve1.GetLength();
            // Beyond the end of the second curve the point runs on along its end tangent.
            double extra = along + Math.Max(0, length1 - total1);
            if (!mCurve1.LengthParameter(Math.Min(length1, total1), out double t1))
                t1 = mCurve1.Domain.T0;
            Frame(mCurve1, t1, out Vector3d tan1, out Vector3d across1, out Vector3d up1);
            return mCurve1.PointAt(t1) + extra * tan1 + (offset * across0) * across1 + (offset * up0) * up1;
        }
    }
}
