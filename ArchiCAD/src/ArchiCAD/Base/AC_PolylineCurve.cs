using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ArchiCAD.Resources;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;
using Exception = System.Exception;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Polylines with or without arcs
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class AC_PolylineCurve : AC_Item
    {
        /// <summary>
        /// A list of polyline segments which can have holes
        /// </summary>
        [DataMember(Name = "Segments")]
        private readonly List<AC_PolylineSegment> mSegments;

        /// <summary>
        /// The data structure version.
        /// </summary>
        private readonly Version mVersion;

        /// <summary>
        /// The contour of the shape whitout any holes.
        /// </summary>
        public Curve ContourCurve => AC_PolylineSegment.ConvertToGh(mSegments.First());

        /// <summary>
        /// The contours of the shape whitout any holes. The segments are polylines.
        /// </summary>
        public IEnumerable<Curve> ContourSegments {
            get {
                if (!mSegments.Any())
                    return new List<Curve>();

                // Only the outer contour's sub-curves are returned; holes are never included. The
                // result is lazy, so a later change to the segments shows up when it is
                // enumerated.
                return mSegments.First().Curves.Select(c => c.Curve);
            }
        }

        /// <summary>
        /// The contour curve converted into a nurbs.
        /// </summary>
        public Curve NurbsContourCurve => ContourCurve.ToNurbsCurve();

        /// <summary>
        /// Is this shape closed?
        /// </summary>
        public bool IsClosed => mSegments.All(curve => curve.IsClosed);

        /// <summary>
        /// Is this shape planar?
        /// </summary>
        public bool IsPlanar => mSegments.All(curve => curve.IsPlanar);

        /// <summary>
        /// Is this shape flat on the XY plane?
        /// </summary>
        public  bool IsPlanarOnXY => mSegments.All(curve => curve.IsPlanarOnXY);

        /// <summary>
        /// Is this shape self intersecting?
        /// </summary>
        public  bool IsSelfIntersect => mSegments.Any(curve => curve.IsSelfIntersect);

        /// <summary>
        /// The Plane of the shape.
        /// </summary>
        public  AC_Plane Plane {
            get {
                // Returns null rather than throwing when the contour is not planar within the
                // tolerance.
                if (!ContourCurve.TryGetPlane(out Plane p, AC_Utility.Tolerance))
                    return null;

                return AC_Plane.ConvertToAc(p);
            }
        }

        /// <summary>
        /// The contours of the shape which are holes.
        /// </summary>
        public IEnumerable<AC_PolylineSegment> Holes {
            get {
                // Index 0 is always the outer contour and every later entry is a hole, so two or
                // more segments are needed before any hole exists.
                if (mSegments.Count >= 2)
                    return mSegments.Skip(1);

                return new List<AC_PolylineSegment>();
            }
        }

        /// <summary>
        /// All segments: contour + holes.
        /// </summary>
        public IEnumerable<Curve> Segments => mSegments.Select(segment => AC_PolylineSegment.ConvertToGh(segment)).ToList();

        /// <summary>
        /// The count of sub curves: arcs and polylines.
        /// </summary>
        public int SubCurveCount => mSegments.Sum(seg => seg.Curves.Count);

        /// <summary>
        /// The area of the shape.
        /// </summary>
        public  double Area {
            get {
                // The net area is the contour area minus each hole area. For example, a 10 by 10
                // contour with one 2 by 3 hole gives 100 - 6 = 94. Overlapping holes would be
                // subtracted twice, which is why ConvertToAc(Brep) unions inner loops first.
                double area = AreaMassProperties.Compute(ContourCurve).Area;
                foreach (AC_PolylineSegment hole in Holes)
                    area -= AreaMassProperties.Compute(AC_PolylineSegment.ConvertToGh(hole)).Area;
                return area;
            }
        }

        /// <summary>
        /// The data structure version.
        /// </summary>
        public Version Version => mVersion;

        /// <inheritdoc />
        public override List<AC_RuntimeMessage> RunTimeMessages => new List<AC_RuntimeMessage>();

        /// <summary>
        /// Create an empty <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public AC_PolylineCurve()
        {
            // The version is set in code and is not a data member, so after deserialisation it
            // keeps whatever value that path leaves.
            mSegments = new List<AC_PolylineSegment>();
            mVersion = new Version(2, 0, 0);
        }

        /// <summary>
        /// Create an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        /// <param name="segments">A list of segments</param>
        public AC_PolylineCurve(IEnumerable<AC_PolylineSegment> segments) : this()
        {
            mSegments.AddRange(segments);
        }

        /// <summary>
        /// Check that a curve is planar, closed and not perpendicular to the XY plane.
        /// </summary>
        /// <param name="crv">The curve to check.</param>
        private void CheckCurve(Curve crv)
        {
            // The planarity check comes first so that TryGetPlane below works on a planar curve.
            if (!crv.IsPlanar(AC_Utility.Tolerance) || !crv.IsClosed)
                throw new Exception(Resources.Resources.AC_PolylineCurve_Base_Curve_Error1);

            crv.TryGetPlane(out Plane p, AC_Utility.Tolerance);
            // IsParallelTo returns 0 when the normal is neither parallel nor antiparallel to Z, so
            // only curves lying flat in an XY-parallel plane pass. A normal of -Z (result -1) is
            // accepted.
            if (p.Normal.IsParallelTo(Vector3d.ZAxis, AC_Utility.AngleTolerance) == 0)
                throw new Exception(Resources.Resources.AC_PolylineCurve_Base_Curve_Error2);
        }
        #region Interface

        /// <summary>
        /// Convert an <see cref="Arc"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public  static AC_PolylineCurve ConvertToAc(Arc arc) => ConvertToAc(new ArcCurve(arc));

        /// <summary>
        /// Convert an <see cref="Circle"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public  static AC_PolylineCurve ConvertToAc(Circle circle) => ConvertToAc(new ArcCurve(circle));

        /// <summary>
        /// Convert an <see cref="Rectangle3d"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public  static AC_PolylineCurve ConvertToAc(Rectangle3d rectangle) => ConvertToAc(new PolylineCurve(rectangle.ToPolyline()));

        /// <summary>
        /// Convert an <see cref="Curve"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public static AC_PolylineCurve ConvertToAc(Curve curve)
        {
            // A single curve becomes one contour with no holes.
            return new AC_PolylineCurve(new List<AC_PolylineSegment> { AC_PolylineSegment.ConvertToAc(curve) });
        }

        /// <summary>
        /// Convert an <see cref="Surface"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public  static AC_PolylineCurve ConvertToAc(Surface surface) => ConvertToAc(Brep.CreateFromSurface(surface));

        /// <summary>
        /// Convert an <see cref="Brep"/> into an <see cref="AC_PolylineCurve"/>.
        /// </summary>
        public  static AC_PolylineCurve ConvertToAc(Brep brep)
        {
            // First throws when the Brep has no outer loop, so the Brep must have at least one
            // face. Only the loops are read, so with several faces the first outer loop wins.
            var outerLoop = brep.Loops.First(loop => loop.LoopType == BrepLoopType.Outer);
            IEnumerable<Curve> innerLoops = brep.Loops.Where(loop => loop.LoopType == BrepLoopType.Inner).Select(crv => crv.To3dCurve());

            // Overlapping holes are merged so each hole is subtracted only once. With zero or one
            // hole no union is needed.
            if (innerLoops.Count() > 1)
                innerLoops = Curve.CreateBooleanUnion(innerLoops);

            var segments = new List<AC_PolylineSegment> { AC_PolylineSegment.ConvertToAc(outerLoop.To3dCurve()) };
            segments.AddRange(innerLoops.Select(crv => AC_PolylineSegment.ConvertToAc(crv)));

            return new AC_PolylineCurve(segments);
        }

        /// <summary>
        /// Convert an <see cref="AC_PolylineCurve"/> to a list of curves: it is used to preview in Grasshopper.
        /// </summary>
        public static List<Curve> ConvertToGh(AC_PolylineCurve curve)
        {
            return curve.mSegments.Select(segment => AC_PolylineSegment.ConvertToGh(segment)).ToList();
        }

        /// <summary>
        /// Addition of a curve.<br/>
        /// !!! This method does not work with curve along X or Y!!!<br/>
        /// !!! When the other curve is in the shape this method can not be used!!!<br/>
        /// !!! When the other curve is overlapping the shape this method can not be used!!!
        /// </summary>
        /// <param name="curve">The curve to add.</param>
        public  void AddCurve(Curve curve)
        {
            // Check if the curve is closed and planar.
            CheckCurve(curve);

            // Create boolean union.
            Brep[] in1 = Brep.CreatePlanarBreps(ConvertToGh(this));
            // Both inputs must each yield exactly one planar Brep. Otherwise the method returns
            // with no change and no error.
            Brep[] in2 = Brep.CreatePlanarBreps(curve);
            if (in1 != null && in1.Length == 1 && in2 != null && in2.Length == 1)
            {
                Brep[] result = Brep.CreateBooleanUnion(new[] { in1[0], in2[0] }, AC_Utility.Tolerance);

                // A union that yields several Breps (disjoint shapes) is silently ignored, so the
                // shape stays unchanged.
                if (result != null && result.Length == 1)
                {
                    Brep brep = result[0];
                    // Merging coplanar faces collapses the union into a single face, so the outer
                    // loop and inner loops map back to contour and holes.
                    brep.MergeCoplanarFaces(AC_Utility.Tolerance);

                    // The segments are replaced only after a successful boolean, so any failure
                    // leaves the shape intact.
                    mSegments.Clear();
                    mSegments.AddRange(ConvertToAc(brep).mSegments);
                }
            }
        }

        /// <summary>
        /// Remove a curve.<br/>
        /// !!! This method does not work with curve along X or Y!!!<br/>
        /// !!! When the other curve is in the shape this method can not be used!!!<br/>
        /// !!! When the other curve is overlapping the shape this method can not be used!!!
        /// </summary>
        /// <param name="curve">The curve to remove.</param>
        public  void RemoveCurve(Curve curve)
        {
            CheckCurve(curve);

                        // Create boolean difference.

            Brep[] in1 = Brep.CreatePlanarBreps(ConvertToGh(this));
            Brep[] in2 = Brep.CreatePlanarBreps(curve);

            if (in1 != null && in1.Length == 1 && in2 != null && in2.Length == 1)
            {
                Brep[] result = Brep.CreateBooleanDifference(in1[0], in2[0], AC_Utility.Tolerance);

                // Unlike the union, any non-empty result is accepted and only the first piece is
                // kept. If the difference splits the shape, the other pieces are lost.
                if (result != null && result.Length != 0)
                {
                    Brep brep = result[0];
                    brep.MergeCoplanarFaces(AC_Utility.Tolerance);

                    mSegments.Clear();
                    mSegments.AddRange(ConvertToAc(brep).mSegments);
                }
            }

        }

        /// <summary>
        /// Check if shape is in the given plane.
        /// </summary>
        /// <param name="plane">The plane to test.</param>
        public  bool IsInPlane(AC_Plane plane) => ContourCurve.IsInPlane(AC_Plane.ConvertToGh(plane));

        /// <summary>
        /// Check if the shape intersect with a line.
        /// </summary>
        /// <param name="line">The line to intersect with.</param>
        public  bool IsIntersect(Line line)
        {
            Curve curve = ContourCurve;
            var bbox = curve.GetBoundingBox(false);
            // The line is extended through the contour's bounding box, so this tests the infinite
            // line rather than only the given segment.
            line.ExtendThroughBox(bbox, 1d);

            // The overlap tolerance is twice the point tolerance. Only the contour is tested,
            // never the holes.
            return Intersection.CurveCurve(curve, new LineCurve(line), AC_Utility.Tolerance, 2d * AC_Utility.Tolerance).Count != 0;
        }

        /// <summary>
        /// Tranformation of a shape.
        /// </summary>
        /// <param name="trans">The matrix transformation.</param>
        public  void Transform(Transform trans)
        {
            var transformedSegments = new List<Curve>();

            foreach (var seg in Segments)
            {
                // Curves that cannot be made deformable are turned into NURBS, so non-similarity
                // transforms (shear, non-uniform scale) can be applied.
                Curve crv = seg.IsDeformable || seg.MakeDeformable() ? seg : seg.ToNurbsCurve();
                crv.Transform(trans);
                transformedSegments.Add(crv);
            }

            mSegments.Clear();
            // Each transformed curve is split back into sub-curves, so segment order is kept: the
            // contour stays first and holes follow.
            mSegments.AddRange(transformedSegments.Select(crv => new AC_PolylineSegment(AC_Utility.Geometry.SplitCurve(crv))));
        }
        #endregion
    }
}
