/*
 * Holds a revolved ArchiCAD shell: a profile polyline turned about an axis line, with a distortion
 * angle and a revolution angle, all in ArchiCAD units. The geometry constructor converts a Rhino
 * profile and axis and sets the base plane to WorldXY. Curve and RevolutionAxis convert the
 * profile and axis back to Rhino types. Settings moves the angles together with values inherited
 * from the shell base class, such as thickness, flip state and composite. GetObjectData writes the
 * base data and then this class's version.
 */
#region Using directives

using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using Rhino.Geometry;

using ArchiCAD.Model.Settings;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Based on the AC_Shell class, this class handles shells of revolved type: a profile turned about an axis.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Shell_Revolved : AC_Shell
    {
        #region Properties
        /// <summary>
        /// Line about which the profile is turned, stored in ArchiCAD units.
        /// </summary>
        [JsonProperty(PropertyName = "Axis")] private AC_Line Axis { get; set; }

        /// <summary>
        /// Like RevolutionAngle, passed through Settings without unit conversion.
        /// </summary>
        [JsonProperty(PropertyName = "DistortionAngle")] private double? DistortionAngle { get; set; }

        [JsonProperty(PropertyName = "Polyline")] private AC_PolylineCurve Polyline { get; set; }

        [JsonProperty(PropertyName = "RevolutionAngle")] private double? RevolutionAngle { get; set; }

        public override AC_Shell_Type ShellType => AC_Shell_Type.Revolved;

        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Null when no profile was set, as after the default constructor.
        /// </summary>
        public Curve Curve => Polyline?.ContourCurve;

        /// <summary>
        /// Converted to a Rhino line on every read.
        /// </summary>
        public Line RevolutionAxis => AC_Utility.Geometry.ConvertToGh(Axis);

        public Shell_Revolved Settings
        {
            get
            {
                // A new object is built on every read. Thickness is the only value converted
                // between units, and it uses the same second argument 1 as the setter.
                return new Shell_Revolved()
                {
                    DistortionAng = DistortionAngle,
                    RevAng = RevolutionAngle,
                    Thickness = AC_Utility.Geometry.ConvertToGh(Thickness, 1),
                    Flipped = IsFlipped,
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
                // A null value leaves the shell unchanged.
                if (value == null) return;
                IsFlipped = value.Flipped;
                // Stored in ArchiCAD units; the getter applies the reverse conversion.
                Thickness = AC_Utility.Geometry.ConvertToAc(value.Thickness, 1);
                Composite = value.Composite;
                BuildingMaterial = value.BuildingMaterial;
                DistortionAngle = value.DistortionAng;
                RevolutionAngle = value.RevAng;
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
        public AC_Shell_Revolved() : base()
        {
        }

        public AC_Shell_Revolved(AC_Shell_Revolved other) : base(other)
        {
        }

        public AC_Shell_Revolved(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="profile">Geometry curve of the profile.</param>
        /// <param name="axis">Axis the profile turns about.</param>
        public AC_Shell_Revolved(Curve profile, Line axis) : this()
        {
            // This constructor always sets the base plane to WorldXY and converts the profile and
            // axis without any further transform.
            this.BasePlane = AC_Utility.Geometry.ConvertToAc(Plane.WorldXY);
            // The profile is stored as the polyline that ConvertToAcPoly returns; Curve later
            // reads its contour curve.
            this.Polyline = AC_Utility.Geometry.ConvertToAcPoly(profile);
            this.Axis = AC_Utility.Geometry.ConvertToAc(axis);
        }
        #endregion

        #region Methods
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Base data first, then the version under the key RevolvedShell_Version.
            info.AddValue("RevolvedShell_Version", this.Version);
        }
        #endregion
    }
}
