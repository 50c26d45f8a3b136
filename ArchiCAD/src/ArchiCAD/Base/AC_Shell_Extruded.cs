/*
 * Represents an extruded shell as a profile polyline expressed in a local base plane, together
 * with an extrusion vector, a start point, a shape direction and tilt angles. The geometry
 * constructor requires a nonzero vector perpendicular to the profile's plane. It moves a copy of
 * the curve into a plane whose origin is the curve start and whose normal is the reversed vector,
 * then stores the extrusion as a purely negative local Z vector. Curve reverses this process: it
 * rebuilds the base plane, rotates it by the shape direction and the extrusion direction, and maps
 * the stored contour back to world space. Settings converts Thickness with ConvertToGh when read
 * and ConvertToAc when assigned.
 */
#region Using directives

using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Rhino.Geometry;

using ArchiCAD.Json.Converters;
using ArchiCAD.Metrics;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using G = Rhino.Geometry;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Based on the AC_Shell class, this class handles shells of extruded type. Allows to store, process and convert between Rhino.Geometry and ArchiCAD._Object models.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Shell_Extruded : AC_Shell
    {
        #region Properties
        /// <summary>
        /// Nullable, so an unset angle travels through Settings as null.
        /// </summary>
        [JsonProperty(PropertyName = "DistortionAngle")] private double? DistortionAngle { get; set; }

        [JsonProperty(PropertyName = "EndPlaneAngle")] private double? EndPlaneAngle { get; set; }

        /// <summary>
        /// Kept in converter form; read it through ExtrusionVector, which converts it back and
        /// checks validity.
        /// </summary>
        [JsonProperty(PropertyName = "ExtrusionVector")]
        [JsonConverter(typeof(Vector3dConverter))]
        private Vector3d ExtrusionDirection { get; set; }

        /// <summary>
        /// Stores the profile in the base plane's local coordinates, not in world coordinates.
        /// </summary>
        [JsonProperty(PropertyName = "Polyline")] private AC_PolylineCurve Polyline { get; set; }

        /// <summary>
        /// A 2D direction within the base plane; the X axis is rotated onto it when Curve rebuilds
        /// the plane, and (1,0) means no rotation.
        /// </summary>
        [JsonProperty(PropertyName = "ShapeDirection")]
        [JsonConverter(typeof(Vector2dConverter))]
        private Vector2d ShapeDirection { get; set; }

        [JsonProperty(PropertyName = "StartPlaneAngle")] private double? StartPlaneAngle { get; set; }

        /// <summary>
        /// Local start of the profile; the geometry constructor sets it to the converted local
        /// origin.
        /// </summary>
        [JsonProperty(PropertyName = "StartPoint")]
        [JsonConverter(typeof(Point3dConverter))]
        private Point3d StartPoint { get; set; }

        public override AC_Shell_Type ShellType => AC_Shell_Type.Extruded;

        private Version Version => new Version(1, 0, 0);

        public Vector3d? ExtrusionVector
        {
            get
            {
                // An invalid converted vector comes back as null. In that case Value throws inside
                // Curve, and Curve returns null.
                var tmp = Metrics.Converter.ToGH(ExtrusionDirection);
                return tmp.IsValid ? tmp : (Vector3d?)null;
            }
        }
        public Curve Curve
        {
            get
            {
                // Every step below can throw on missing or invalid data, such as a null Polyline
                // or ExtrusionVector; all such failures end in the null return.
                try
                {
                    var basePlane = AC_Utility.Geometry.ConvertToGh(BasePlane);
                    var dir = Metrics.Converter.ToGH(ShapeDirection);
                    // Rotates about the plane origin so the X axis turns toward dir, expressed in
                    // plane coordinates. For the (1,0) set by the constructor, the target equals
                    // XAxis and the rotation does nothing.
                    basePlane.Transform(Transform.Rotation(
                        basePlane.XAxis, basePlane.XAxis * dir.X + basePlane.YAxis * dir.Y, basePlane.Origin));
                    // Negated because the constructor stores the extrusion along negative local Z.
                    // A stored (0,0,-L) becomes (0,0,L), the rotation target equals ZAxis, and
                    // constructor-built shells are left unrotated.
                    var ext = -ExtrusionVector.Value;
                    basePlane.Transform(Transform.Rotation(basePlane.ZAxis, basePlane.XAxis * ext.X + basePlane.YAxis * ext.Y + basePlane.ZAxis * ext.Z, basePlane.Origin));
                    var result = Polyline.ContourCurve;
                    // ChangeBasis(basePlane, WorldXY) maps local plane coordinates to world
                    // coordinates, undoing the constructor's ChangeBasis(WorldXY, workingPlane).
                    result.Transform(Transform.ChangeBasis(basePlane, Plane.WorldXY));
                    return result;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public Shell_Extruded Settings
        {
            get
            {
                // Builds a new instance on every read; changes apply only when assigned back
                // through the setter.
                return new Shell_Extruded()
                {
                    DistortionAng = DistortionAngle,
                    Thickness = AC_Utility.Geometry.ConvertToGh(Thickness, 1),
                    Flipped = IsFlipped,
                    BegPlaneTilt = StartPlaneAngle,
                    EndPlaneTilt = EndPlaneAngle,
                    Composite = Composite,
                    BuildingMaterial = BuildingMaterial,
                    Layer = Layer,
                    HomeStory = HomeStory,
                    Favorite = Favorite,
                    ModelType = ModelType,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings,
                };
            }
            set
            {
                // A null assignment is ignored and keeps every current value.
                if (value == null) return;
                IsFlipped = value.Flipped;
                Thickness = AC_Utility.Geometry.ConvertToAc(value.Thickness, 1);
                Composite = value.Composite;
                BuildingMaterial = value.BuildingMaterial;
                DistortionAngle = value.DistortionAng;
                StartPlaneAngle = value.BegPlaneTilt;
                EndPlaneAngle = value.EndPlaneTilt;
                Layer = value.Layer;
                HomeStory = value.HomeStory;
                Favorite = value.Favorite;
                ModelType = value.ModelType;
                Id = value.Id;
                PositionCategory = value.PositionCategory;
                StructuralFunction = value.StructuralFunction;
                RenovationStatus = value.RenovationStatus;
                PropertySettings = value.PropertySettings;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell_Extruded"/> class.
        /// </summary>
        public AC_Shell_Extruded() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Shell_Extruded"/> class. This is a copy constructor.
        /// </summary>
        /// <param name="other"><see cref="AC_Shell_Extruded"/> to be copied.</param>
        public AC_Shell_Extruded(AC_Shell_Extruded other) : base(other)
        {
        }

        /// <summary>
        /// Called by serialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        public AC_Shell_Extruded(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="polyline">Geometry curve contaioning a 2d polyline or 2d arc.</param>
        /// <param name="vector">Geometry extrusion vector.</param>
        public AC_Shell_Extruded(Curve polyline, Vector3d vector) : this()
        {
            // Works on a duplicate so the Transform below never moves the caller's curve.
            var workingPlaneCurve = polyline.DuplicateCurve();
            // A vector shorter than the tolerance is rejected before the perpendicularity test,
            // which could not judge a near-zero direction.
            if (vector.Length < AC_Utility.Tolerance)
            {
                throw new Exception(Resources.Resources.AC_ExtrudedShellComponent_SolveInstance_Invalid_Vector_value__The_given_Vector_is_NullVector);
            }
            // The vector must be parallel to the normal of the profile's plane, in either
            // direction.
            if (!IsPerpendicularToCurve(workingPlaneCurve, vector))
            {
                throw new Exception(Resources.Resources.Utility_ConvertCurve_Invalid_Vector_value__It_must_be_perpendicular_to_the_plane_of_Profile_Curve_);
            }
            // Using -vector as the normal makes the extrusion run along the plane's negative Z
            // axis, which is why Curve negates the vector again.
            Plane workingPlane = new Plane(workingPlaneCurve.PointAtStart, -vector);
            // Expresses the curve in the working plane's frame, so the profile lies in local XY
            // with its start at the origin.
            workingPlaneCurve.Transform(Transform.ChangeBasis(Plane.WorldXY, workingPlane));
            // Only the length of the vector survives, since the direction is already fixed by the
            // plane. For example, an input length of 3 is stored as (0, 0, -ToAC(3)).
            this.ExtrusionDirection = new Vector3d(0, 0, -Metrics.Converter.ToAC(vector.Length));
            // After the basis change, the curve start is the local origin, so this stores the
            // converted origin.
            this.StartPoint = Metrics.Converter.ToAC(workingPlaneCurve.PointAtStart);
            // (1,0) leaves the plane unrotated when Curve rebuilds it.
            this.ShapeDirection = new Vector2d(1, 0);
            this.Polyline = AC_Utility.Geometry.ConvertToAcPoly(workingPlaneCurve);
            // The world placement survives only in this plane, so Curve needs it to map the
            // profile back.
            this.BasePlane = AC_Utility.Geometry.ConvertToAc(workingPlane);
        }
        #endregion

        #region Methods
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("ExtrudedShell_Version", this.Version);
        }

        /// <summary>
        /// IsParallelTo returns 1 for parallel and -1 for antiparallel vectors, so any nonzero
        /// result means the vector lies along the normal within the angle tolerance.
        /// </summary>
        private bool IsPerpendicularToCurve(Curve profileCurve, Vector3d vector)
        {
            profileCurve.TryGetPlane(out var plane, AC_Utility.Tolerance);
            return plane.Normal.IsParallelTo(vector, AC_Utility.AngleTolerance) != 0;
        }
        #endregion
    }
}
