/*
 * Stores an ArchiCAD curtain wall as opt-in JSON fields, with its geometry held in the coordinates
 * of a base plane. The constructors turn Rhino inputs into that local form: a line and a side
 * point, an open planar curve with a height domain, or a closed planar contour with optional
 * custom frames and panel points. The getters ReferenceLine, Contour and ExternalSide map the
 * stored geometry back to world space through the same base plane. Settings copies shared element
 * properties to and from a CurtainWall settings object. Validate checks frame and panel class
 * indices and pads or trims the Frames and Panels lists to match the custom geometry.
 */
namespace ArchiCAD.Base
{
    using Model;
    using Model.Settings;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using Newtonsoft.Json;
    using Rhino.Geometry;
    using Resources = Resources.Resources;

    /// <summary>
    /// With MemberSerialization.OptIn, Json.NET writes only the members marked [JsonProperty], so
    /// the private backing fields form the JSON shape.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_CurtainWall : AC_Elem
    {
        #region _HandGenerated

        /// <summary>
        /// All stored curves are expressed in this plane's coordinates. The line and domain
        /// constructors raise its origin by domain.Min along world Z.
        /// </summary>
        [JsonProperty(PropertyName = "BasePlane")]
        private AC_Plane mBasePlane { get; set; }

        [JsonProperty(PropertyName = "BoundaryFrame")]
        private int? mBoundaryFrame { get; set; }

        [JsonProperty(PropertyName = "CheckPanelRegion")]
        private bool? mCheckPanelRegion { get; set; }

        /// <summary>
        /// Holds one contour per reference-line segment, matched by position in the Contour getter.
        /// Among the constructors, only the closed-contour ones set it.
        /// </summary>
        [JsonProperty(PropertyName = "Contour")]
        private List<AC_PolylineCurve> mContour { get; set; }

        /// <summary>
        /// Endpoints are normalized to the 0..1 range of the contour's bounding box in its own
        /// plane (see GetNormalizedPoint).
        /// </summary>
        [JsonProperty(PropertyName = "CustomFrames")]
        private List<AC_Line> mCustomFrames { get; set; }

        [JsonProperty(PropertyName = "CustomType")]
        private bool? mCustomType { get; set; }

        [JsonProperty(PropertyName = "Domain")]
        private AC_Domain mDomain { get; set; }

        /// <summary>
        /// Chooses the offset side in ExternalSide: true offsets by -1, false by +1.
        /// </summary>
        [JsonProperty(PropertyName = "IsFlipped")]
        private bool? mIsFlipped { get; set; }

        [JsonProperty(PropertyName = "Offset")]
        private double? mOffset { get; set; }

        /// <summary>
        /// Filled in the same loop as mAbsolutePanelPoints, so both lists share count and order.
        /// These hold X and Y in the basis line's plane, not in world space.
        /// </summary>
        [JsonProperty(PropertyName = "RelativePanelPoints")]
        private List<AC_Point2D> mRelativePanelPoints { get; set; }

        [JsonProperty(PropertyName = "AbsolutePanelPoints")]
        private List<AC_Point3D> mAbsolutePanelPoints { get; set; }

        [JsonProperty(PropertyName = "ReferenceLine")]
        private AC_PolylineCurve mReferenceLine { get; set; }

        [JsonProperty(PropertyName = "Scheme")]
        private AC_CurtainWall_Scheme mScheme { get; set; }

        [JsonProperty(PropertyName = "Thickness")]
        private double? mThickness { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.CurtainWall;

        /// <summary>
        /// A new instance is built on each call and written by GetObjectData under
        /// "CurtainWall_Version".
        /// </summary>
        public Version Version => new Version(1, 0, 0);

        public int? BoundaryFrame { set => mBoundaryFrame = value; get => mBoundaryFrame; }

        // The segments are stored in the base plane's coordinates and given back in the world's.
        public IEnumerable<Curve> ReferenceLine => mReferenceLine.ContourSegments.Select(segment =>
        {
            // The segment is duplicated so transforming it leaves the stored polyline segments
            // unchanged.
            var worldSegment = segment.DuplicateCurve();
            worldSegment.Transform(Transform.ChangeBasis(AC_Utility.Geometry.ConvertToGh(mBasePlane), Plane.WorldXY));
            return worldSegment;
        });

        public IEnumerable<Curve> Contour
        {
            get
            {
                var list = new List<Curve>();

                // Zip stops at the shorter sequence, so segments without a contour, or contours
                // without a segment, are dropped. The dictionary keys are freshly duplicated
                // curves, so no two keys collide.
                foreach (var FContour in ReferenceLine.Zip(mContour, (k, v) => new { k, v }).ToDictionary(x => x.k, x => x.v.ContourCurve))
                {
                    try
                    {
                        var basePlane = AC_Utility.Geometry.ConvertToGh(mBasePlane);

                        // The plane's X runs along the segment's start tangent and its Y along the
                        // base plane's Z, giving an upright plane in which the flat stored contour
                        // stands.
                        var contourBasePlane = new Plane(basePlane.Origin, FContour.Key.TangentAtStart, basePlane.ZAxis);

                        var frameLineXY = FContour.Value.DuplicateCurve();
                        frameLineXY.Transform(Transform.ChangeBasis(contourBasePlane, Plane.WorldXY));

                        var bBox = FContour.Value.GetBoundingBox(false);
                        // Straight basis line covering the contour's X extent. Once mapped into
                        // the upright plane, it becomes the source curve of the flow morph.
                        var basisCurveXY = new LineCurve(new Point3d(bBox.Min.X, 0, 0), new Point3d(bBox.Max.X, 0, 0));
                        basisCurveXY.Transform(Transform.ChangeBasis(contourBasePlane, Plane.WorldXY));

                        // Example: if the contour starts at X = 2, two units are trimmed off the
                        // segment start so the morph target begins where the contour does. Offsets
                        // at or below Eps leave the segment as is.
                        var trimmedCurve = bBox.Min.X > AC_Utility.Eps ? FContour.Key.Trim(CurveEnd.Start, bBox.Min.X) : FContour.Key;

                        // Bends the upright contour from the straight basis line onto the
                        // (possibly curved) trimmed segment. The third argument asks the morph not
                        // to stretch lengths along the path.
                        var flower = new Rhino.Geometry.Morphs.FlowSpaceMorph(basisCurveXY, trimmedCurve, true);
                        flower.Morph(frameLineXY);

                        list.Add(frameLineXY);
                    }
                    catch (Exception)
                    {
                        // A null entry keeps each result's index aligned with its reference
                        // segment when a morph step throws.
                        list.Add(null);
                    }
                }

                return list;
            }
        }

        public Interval? Domain
        {
            get
            {
                // An invalid converted interval is reported as null instead of being returned.
                var domain = AC_Utility.Geometry.ConvertToGh(mDomain);
                if (!domain.IsValid)
                    return null;

                return domain;
            }
        }

        public Point3d? ExternalSide
        {
            get
            {
                try
                {
                    var line = mReferenceLine.ContourCurve;

                    // Flattened onto world XY first, then mapped out of base-plane coordinates, so
                    // the offset below runs in the base plane.
                    line.Transform(Transform.PlanarProjection(Plane.WorldXY));
                    line.Transform(Transform.ChangeBasis(AC_Utility.Geometry.ConvertToGh(mBasePlane), Plane.WorldXY));

                    // Offsets one unit to the side set by mIsFlipped and returns the midpoint of
                    // the first offset curve. A null flag or an empty offset result throws, and
                    // the catch below turns that into null.
                    return line.Offset(AC_Utility.Geometry.ConvertToGh(mBasePlane), (mIsFlipped.Value ? -1 : 1), AC_Utility.Tolerance, CurveOffsetCornerStyle.Round)[0].PointAtNormalizedLength(0.5);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public CurtainWall Settings
        {
            // Builds a new object on every read, so changing the returned settings does not change
            // the wall until it is assigned back.
            get => new CurtainWall
            {
                Offset = AC_Utility.Geometry.ConvertToGh((double?)mOffset),
                Thickness = AC_Utility.Geometry.ConvertToGh((double?)mThickness),
                Layer = Layer,
                HomeStory = HomeStory,
                Favorite = Favorite,
                Id = Id,
                PositionCategory = PositionCategory,
                StructuralFunction = StructuralFunction,
                RenovationStatus = RenovationStatus,
                PropertySettings = PropertySettings
            };

            set
            {
                // A null assignment is ignored and leaves every field as it was.
                if (value != null)
                {
                    // Offset and Thickness both go through ConvertToAc. Keep this consistent
                    // with the getter's conversions.
                    mOffset = AC_Utility.Geometry.ConvertToAc(value.Offset);
                    mScheme = (AC_CurtainWall_Scheme)value.Scheme;
                    mThickness = AC_Utility.Geometry.ConvertToAc(value.Thickness);
                    Layer = value.Layer;
                    HomeStory = value.HomeStory;
                    Favorite = value.Favorite;
                    Id = value.Id;
                    PositionCategory = value.PositionCategory;
                    StructuralFunction = value.StructuralFunction;
                    RenovationStatus = value.RenovationStatus;
                    PropertySettings = value.PropertySettings;
                }
            }
        }

        #region Pojos

        /// <summary>
        /// One frame class index per custom frame. Validate pads or trims the list to
        /// mCustomFrames.Count.
        /// </summary>
        [JsonProperty(PropertyName = "Frames")]
        private List<int> mFrames { get; set; } = new List<int>();

        [JsonProperty(PropertyName = "FrameClasses")]
        private List<AC_CurtainWall_Frame> mFrameClasses { get; set; } = new List<AC_CurtainWall_Frame>();

        [JsonProperty(PropertyName = "PanelClasses")]
        private List<AC_CurtainWall_Panel> mPanelClasses { get; set; } = new List<AC_CurtainWall_Panel>();

        [JsonProperty(PropertyName = "Panels")]
        private List<int> mPanels { get; set; } = new List<int>();

        /// <summary>
        /// Each setter clears and refills the existing list, so the backing list object is kept. A
        /// null value makes AddRange throw after Clear, leaving the list empty.
        /// </summary>
        public IEnumerable<int> Frames { set { mFrames.Clear(); mFrames.AddRange(value); } get { return mFrames; } }

        public IEnumerable<AC_CurtainWall_Frame> FrameClasses { set { mFrameClasses.Clear(); mFrameClasses.AddRange(value); } get { return mFrameClasses; } }

        public IEnumerable<AC_CurtainWall_Panel> PanelClasses { set { mPanelClasses.Clear(); mPanelClasses.AddRange(value); } get { return mPanelClasses; } }

        public IEnumerable<int> Panels { set { mPanels.Clear(); mPanels.AddRange(value); } get { return mPanels; } }

        #endregion Pojos

        #endregion _HandGenerated

        public AC_CurtainWall() { }

        /// <summary>
        /// Both constructors here pass their arguments on to AC_Elem and assign none of this
        /// class's fields.
        /// </summary>
        public AC_CurtainWall(AC_CurtainWall other)
            : base(other) { }

        public AC_CurtainWall(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public AC_CurtainWall(Line line, Point3d point, Interval domain, bool isFlipped)
        {
            // A domain shorter than Eps is rejected before any geometry is built.
            if (domain.Length < AC_Utility.Eps)
                throw new Exception(Resources.AC_CurtainWall_Base_Domain_Error1);

            // The plane's X runs from line.From toward line.To, and the point decides which side
            // its Y faces.
            var FBasePlane = new Plane(line.From, line.To, point);
            FBasePlane.Transform(Transform.Translation(Vector3d.ZAxis * AC_Utility.Geometry.ConvertToAc(domain.Min)));

            // The plane is invalid when the point is collinear with the line, which leaves no
            // plane to build.
            if (!FBasePlane.IsValid)
                throw new Exception(Resources.AC_CurtainWall_Base_Plane_Error1);

            // Keeps the normal pointing up, and reverses the line along with it.
            if (FBasePlane.Normal.Z < 0)
            {
                FBasePlane.Flip();
                line.Flip();
            }

            var FLineXY = new LineCurve(line);
            // The line is re-expressed in base-plane coordinates and flattened to Z = 0 there,
            // matching the storage rule that ReferenceLine undoes.
            FLineXY.Transform(Transform.ChangeBasis(Plane.WorldXY, FBasePlane));
            FLineXY.Transform(Transform.PlanarProjection(Plane.WorldXY));

            mDomain = AC_Utility.Geometry.ConvertToAc(domain);
            mBoundaryFrame = AC_CurtainWall_Frame.AC_Boundary;
            mReferenceLine = AC_Utility.Geometry.ConvertToAcPoly(FLineXY);
            mBasePlane = AC_Utility.Geometry.ConvertToAc(FBasePlane);
            // The stored flag is the inverse of the isFlipped argument.
            mIsFlipped = !isFlipped;
        }

        public AC_CurtainWall(Curve curve, Point3d point, Interval domain)
        {
            if (domain.Length < AC_Utility.Eps)
                throw new Exception(Resources.AC_CurtainWall_Base_Domain_Error1);

            if (!curve.IsPlanar(AC_Utility.Tolerance))
                throw new Exception(Resources.AC_CurtainWall_Base_Curve_Error1);

            var FLineXY = curve.DuplicateCurve();

            // Get Base Plane
            Plane FBasePlane;
            // A straight curve gives no unique plane, so one is built upright at its start, with X
            // turned onto the start tangent, then raised by domain.Min.
            if (FLineXY.IsLinear())
            {
                FBasePlane = new Plane(FLineXY.PointAtStart, Vector3d.ZAxis);
                FBasePlane.Transform(Transform.Rotation(Vector3d.XAxis, FLineXY.TangentAtStart, FLineXY.PointAtStart));
                FBasePlane.Transform(Transform.Translation(Vector3d.ZAxis * AC_Utility.Geometry.ConvertToAc(domain.Min)));
            }
            else
            {
                FLineXY.TryGetPlane(out FBasePlane, AC_Utility.Tolerance);
                FBasePlane.Transform(Transform.Translation(Vector3d.ZAxis * AC_Utility.Geometry.ConvertToAc(domain.Min)));
            }

            if (FBasePlane.Normal.Z < 0)
                FBasePlane.Flip();

            // The wall counts as flipped when PointPosition classifies the point as
            // PolyCurveType.Delta against the unprojected curve.
            bool FIsFlipped = AC_Utility.Geometry.PointPosition(FLineXY, point) == PolyCurveType.Delta;

            FLineXY.Transform(Transform.ChangeBasis(Plane.WorldXY, FBasePlane));
            FLineXY.Transform(Transform.PlanarProjection(Plane.WorldXY));

            mDomain = AC_Utility.Geometry.ConvertToAc(domain);
            mBoundaryFrame = AC_CurtainWall_Frame.AC_Boundary;
            mReferenceLine = AC_Utility.Geometry.ConvertToAcPoly(FLineXY);
            mBasePlane = AC_Utility.Geometry.ConvertToAc(FBasePlane);
            mIsFlipped = FIsFlipped;
        }

        public AC_CurtainWall(Curve curve, Point3d point)
        {
            var FContourXY = curve.DuplicateCurve();

            // The contour must be planar and closed. Each test throws its own resource message.
            if (!curve.IsPlanar(AC_Utility.Tolerance))
                throw new Exception(Resources.AC_CurtainWall_Base_Curve_Error2);
            if (!curve.IsClosed)
                throw new Exception(Resources.AC_CurtainWall_Base_Curve_Error3);

            Plane FBasePlane;
            FContourXY.TryGetPlane(out FBasePlane, AC_Utility.Tolerance);
            // After this change of basis, the contour lies in world XY with its own plane as the
            // reference.
            FContourXY.Transform(Transform.ChangeBasis(Plane.WorldXY, FBasePlane));

            // A quarter turn of -π/2 about the plane's X axis moves the plane's Z onto the
            // contour's in-plane Y. The Contour getter then rebuilds the upright plane from that
            // Z.
            FBasePlane.Transform(Transform.Rotation(-Math.PI / 2, FBasePlane.XAxis, FBasePlane.Origin));

            var FBBox = FContourXY.GetBoundingBox(false);
            var FMinPoint = new Point3d(FBBox.Min.X, 0, 0);
            var FMaxPoint = new Point3d(FBBox.Max.X, 0, 0);

            // The reference line is a single straight segment along X, spanning the contour's
            // width at Y = 0.
            var FLineXY = new LineCurve(FMinPoint, FMaxPoint);

            Plane FLineBasePlane;
            FLineXY.TryGetPlane(out FLineBasePlane, AC_Utility.Tolerance);
            FContourXY.Transform(Transform.ChangeBasis(Plane.WorldXY, FLineBasePlane));

            mContour = new List<AC_PolylineCurve> { AC_Utility.Geometry.ConvertToAcPoly(FContourXY) };
            mBoundaryFrame = AC_CurtainWall_Frame.AC_Boundary;
            mBasePlane = AC_Utility.Geometry.ConvertToAc(FBasePlane);
            mReferenceLine = AC_PolylineCurve.ConvertToAc(FLineXY);
            // Unlike the other constructors, the side comes from the point's height relative to
            // the contour plane (see IsFlipped).
            mIsFlipped = IsFlipped(curve, point);
        }

        public AC_CurtainWall(Curve curve, Point3d point, IEnumerable<Line> frames, IEnumerable<Point3d> panelPoints, bool checkPanelRegion)
            : this(curve, point)
        {
            mAbsolutePanelPoints = new List<AC_Point3D>();
            mRelativePanelPoints = new List<AC_Point2D>();
            mCustomFrames = new List<AC_Line>();

            curve.TryGetPlane(out var curvePlane, AC_Utility.Tolerance);

            var FFrameConvertPlane = new Plane(curvePlane);

            // Bounding box aligned to the curve plane and given in its coordinates, the same
            // coordinates the frames are moved into below.
            var bBox = curve.GetBoundingBox(curvePlane);

            foreach (var axis in frames)
            {
                var frame = new LineCurve(axis);

                if (!frame.IsInPlane(curvePlane, AC_Utility.Tolerance))
                    throw new Exception(Resources.AC_CurtainWall_Base_Custom_Frame_Axis_Error1);
                // Each frame must lie in the contour's plane and have both endpoints inside or on
                // the contour. Any failure throws and stops construction.
                if (!IsFrameInside(curve, curvePlane, frame))
                    throw new Exception(Resources.AC_CurtainWall_Base_Custom_Frame_Axis_Error2);

                frame.Transform(Transform.ChangeBasis(Plane.WorldXY, curvePlane));

                // Example: with a box spanning X 0..4 and Y 0..3, an endpoint at (2, 3) is stored
                // as (0.5, 1.0).
                mCustomFrames.Add(new AC_Line(new Line(GetNormalizedPoint(frame.PointAtStart, bBox), GetNormalizedPoint(frame.PointAtEnd, bBox))));
            }

            var basisCenterPoint = new Point3d(bBox.Min.X, 0, 0);
            var basisMaxPoint = new Point3d(bBox.Max.X, 0, 0);
            var basisCurve = new LineCurve(basisCenterPoint, basisMaxPoint);

            basisCurve.TryGetPlane(out var basisCurvePlane, AC_Utility.Tolerance);

            foreach (var _point in panelPoints)
            {
                // Each panel point must lie within Tolerance of the contour plane. The absolute
                // copy keeps world coordinates.
                if (FFrameConvertPlane.DistanceTo(_point) > AC_Utility.Tolerance)
                    throw new Exception(Resources.AC_CurtainWall_Base_Custom_Frame_Panel_Point_Error1);

                mAbsolutePanelPoints.Add(AC_Utility.Geometry.ConvertToAc(_point));

                var relativePoint = _point;
                relativePoint.Transform(Transform.ChangeBasis(Plane.WorldXY, curvePlane));
                // Moves the point into curve-plane coordinates, then into the basis line's plane.
                // Only X and Y are kept.
                relativePoint.Transform(Transform.ChangeBasis(Plane.WorldXY, basisCurvePlane));

                mRelativePanelPoints.Add(AC_Utility.Geometry.ConvertToAc(new Point2d(relativePoint)));
            }

            mCustomType = true;
            mCheckPanelRegion = checkPanelRegion;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The version is added after the base data, under its own key.
            info.AddValue("CurtainWall_Version", Version);
        }

        private bool IsFrameInside(Curve curve, Plane curvePlane, Curve frame)
        {
            // A point counts as inside when it is inside the curve or coincident with it, within
            // Tolerance.
            Func<Point3d, bool> CheckPointInside = point =>
            {
                var containment = curve.Contains(point, curvePlane, AC_Utility.Tolerance);

                return containment == PointContainment.Coincident || containment == PointContainment.Inside;
            };

            // Only the two endpoints are tested, not the points between them.
            return CheckPointInside(frame.PointAtStart) && CheckPointInside(frame.PointAtEnd);
        }

        public IEnumerable<AC_RuntimeMessage> Validate()
        {
            // Accepted frame indices run from AC_Corner (-3) up to mFrameClasses.Count inclusive.
            // Example: with 2 classes, -3..2 pass and 3 throws. Panel indices run from 0 to
            // mPanelClasses.Count.
            Func<int, bool> CheckFrameRange = fIdx => fIdx > mFrameClasses.Count || fIdx < AC_CurtainWall_Frame.AC_Corner;
            Func<int, bool> CheckPanelRange = pIdx => pIdx > mPanelClasses.Count || pIdx < 0;

            // mBoundaryFrame must be set, or .Value throws. The geometry constructors set it to -2
            // (AC_Boundary).
            if (CheckFrameRange(mBoundaryFrame.Value))
                throw new Exception(string.Format(Resources.AC_CurtainWall_Scheme_Settings_Base_Pattern_Error5, mFrameClasses.Count));

            if (mFrames.Any(f => CheckFrameRange(f)))
                throw new Exception(string.Format(Resources.AC_CurtainWall_Base_Custom_Frame_Class_Error1, mFrameClasses.Count));

            // Example: 3 custom frames with Frames = [1] gives a warning and [1, 0, 0]. 3 frames
            // with 5 entries drops the last 2. This changes the stored list.
            if (mFrames.Count < mCustomFrames.Count)
            {
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, Resources.AC_CurtainWall_Base_Custom_Frame_Class_Error2));
                mFrames.AddRange(Enumerable.Repeat(AC_CurtainWall_Frame.AC_None, mCustomFrames.Count - mFrames.Count));
            }
            else if (mFrames.Count > mCustomFrames.Count)
            {
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, Resources.AC_CurtainWall_Base_Custom_Frame_Class_Error3));
                mFrames.RemoveRange(mCustomFrames.Count, mFrames.Count - mCustomFrames.Count);
            }

            if (mPanels.Any(p => CheckPanelRange(p)))
                throw new Exception(string.Format(Resources.AC_CurtainWall_Base_Custom_Panel_Class_Error1, mPanelClasses.Count));

            if (mPanels.Count < mAbsolutePanelPoints.Count)
            {
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, Resources.AC_CurtainWall_Base_Custom_Panel_Class_Error2));
                mPanels.AddRange(Enumerable.Repeat(AC_CurtainWall_Panel.AC_None, mAbsolutePanelPoints.Count - mPanels.Count));
            }
            else if (mPanels.Count > mAbsolutePanelPoints.Count)
            {
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, Resources.AC_CurtainWall_Base_Custom_Panel_Class_Error3));
                mPanels.RemoveRange(mAbsolutePanelPoints.Count, mPanels.Count - mAbsolutePanelPoints.Count);
            }

            // mCustomType must be set here, or .Value throws. The custom constructor sets it to
            // true.
            if (mCustomType.Value && mScheme != null)
                mRunTimeMessages.Add(new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, Resources.AC_CurtainWall_Base_Custom_Panel_Class_Error4));

            // Warnings go into the inherited list and are not cleared here, so each call adds them
            // again.
            return mRunTimeMessages;
        }

        private Point3d GetNormalizedPoint(Point3d point, BoundingBox bBox)
        {
            // Each coordinate becomes (value − min) / (max − min). Example: X = 3 in 1..5 gives
            // 0.5.
            double x = new Interval(bBox.Min.X, bBox.Max.X).NormalizedParameterAt(point.X);
            double y = new Interval(bBox.Min.Y, bBox.Max.Y).NormalizedParameterAt(point.Y);
            double z = new Interval(bBox.Min.Z, bBox.Max.Z).NormalizedParameterAt(point.Z);

            return new Point3d(x, y, z);
        }

        /// <summary>
        /// Returns true when the point lies closer to the spot one unit below the plane origin
        /// (along -Z) than to the spot one unit above it.
        /// </summary>
        private bool IsFlipped(Curve curve, Point3d point)
        {
            curve.TryGetPlane(out var curvePlane, AC_Utility.Tolerance);

            var curvePlaneAbove = curvePlane.Origin;
            curvePlaneAbove.Transform(Transform.Translation(curvePlane.ZAxis));

            var curvePlaneBelow = curvePlane.Origin;
            curvePlaneBelow.Transform(Transform.Translation(-curvePlane.ZAxis));

            return point.DistanceTo(curvePlaneAbove) > point.DistanceTo(curvePlaneBelow);
        }

        private Curve ReverseCurve(Curve curve)
        {
            var newCurve = curve.DuplicateCurve();

            // Linear curves are reversed when their start tangent points down in Z. Other curves
            // are reversed when their plane's normal points down.
            if (newCurve.IsLinear())
            {
                if (newCurve.TangentAtStart.Z < 0)
                    newCurve.Reverse();
            }
            else
            {
                newCurve.TryGetPlane(out var newCurvePlane, AC_Utility.Tolerance);

                if (newCurvePlane.Normal.Z < 0)
                    newCurve.Reverse();
            }

            return newCurve;
        }
    }
}
