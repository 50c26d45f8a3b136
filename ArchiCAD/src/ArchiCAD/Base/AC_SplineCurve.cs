/*
 * Stores a NURBS curve as order, degree, control points and knots, and converts it to and from
 * Rhino curves. ConvertToAc pads the knot list out to the full points-plus-order form, and
 * ConvertToGh strips that padding again. IsPlanar and IsPlanarOnXY rebuild a Rhino curve through
 * ConvertToGh on every read.
 */
using Newtonsoft.Json;
using Rhino.DocObjects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using AC_Utility = ArchiCAD.AC_Utility;
using Curve = Rhino.Geometry.Curve;
using NurbsCurve = Rhino.Geometry.NurbsCurve;

namespace ArchiCAD.Base
{
    [DataContract(Name = nameof(AC_SplineCurve))]
    [Serializable]
    public sealed class AC_SplineCurve
    {
        [DataMember(Name = "Degree")]
        private int mDegree;
        [DataMember(Name = "Knots")]
        private List<double> mKnots;
        [DataMember(Name = "Order")]
        private int mOrder;
        [DataMember(Name = "Points")]
        private List<AC_Point3D> mPoints;
        private readonly System.Version mVersion;
        public int Degree => mDegree;
        public bool IsPlanar => ConvertToGh(this).IsPlanar(AC_Utility.Tolerance);
        public bool IsPlanarOnXY
        {
            get
            {
                Curve spline = ConvertToGh(this);
                spline.TryGetPlane(out var plane, AC_Utility.Tolerance);
                var normal = plane.Normal;
                // IsParallelTo returns 1 or -1 for the same or the opposite direction and 0
                // otherwise, so a normal pointing up or down passes. A curve that is not planar
                // fails the first test.
                return spline.IsPlanar(AC_Utility.Tolerance) && normal.IsParallelTo(Rhino.Geometry.Vector3d.ZAxis, AC_Utility.Tolerance) != 0;
            }
        }
        public List<double> Knots => mKnots;
        public int Order { get => mOrder; set => mOrder = value; }
        public List<AC_Point3D> Points => mPoints;
        public System.Version Version => mVersion;
        public AC_SplineCurve()
        {
            mKnots = new List<double>();
            mPoints = new List<AC_Point3D>();
            mVersion = new System.Version(2, 0, 0);
        }
        public AC_SplineCurve(int order, int degree, List<AC_Point3D> points, List<double> knots) : this()
        {
            mOrder = order;
            mDegree = degree;
            mPoints.AddRange(points);
            mKnots.AddRange(knots);
            mVersion = new System.Version(2, 0, 0);
        }
        public static AC_SplineCurve ConvertToAc(Curve spline)
        {
            NurbsCurve nurbs = spline.ToNurbsCurve();
            if (nurbs.Degree < 2)
            {
                nurbs.IncreaseDegree(2);
            }
            // The degree is raised to at least 2, and the curve is split into Bezier spans with
            // end weights set to one. Only point locations are copied below, so weights are not
            // kept.
            nurbs.MakePiecewiseBezier(true);
            List<AC_Point3D> points = new List<AC_Point3D>();
            foreach (Rhino.Geometry.ControlPoint cp in nurbs.Points)
            {
                points.Add(AC_Utility.Geometry.ConvertToAc(cp.Location));
            }
            List<double> knots = new List<double>();
            // Rhino stores points+degree-1 knots, and each clamped end gets its end knot added
            // once more. A cubic with 4 points and Rhino knots 0,0,0,1,1,1 is stored as
            // 0,0,0,0,1,1,1,1, which is 4+4 entries.
            if (nurbs.Knots.IsClampedStart)
            {
                knots.Add(nurbs.Knots[0]);
            }
            knots.AddRange(nurbs.Knots);
            if (nurbs.Knots.IsClampedEnd)
            {
                knots.Add(nurbs.Knots[nurbs.Knots.Count - 1]);
            }
            return new AC_SplineCurve(nurbs.Order, nurbs.Degree, points, knots);
        }
        public static Curve ConvertToGh(AC_SplineCurve spline)
        {
            // A non-rational 3D curve of this order has order+points-2 knots. The loop fills them
            // by skipping the first and last stored knot, so the stored list must hold at most
            // points+order entries.
            NurbsCurve curve = new NurbsCurve(3, false, spline.mOrder, spline.mPoints.Count);
            for (int ci = 0; ci < spline.mPoints.Count; ci++)
            {
                curve.Points.SetPoint(ci, AC_Utility.Geometry.ConvertToGh(spline.mPoints[ci]));
            }
            for (int ki = 1; ki < spline.mKnots.Count - 1; ki++)
            {
                curve.Knots[ki - 1] = spline.mKnots[ki];
            }
            return curve;
        }
    }
}
