/*
 * Models a column element whose fields are read from and written to JSON under fixed names, with
 * the base point and lengths stored in ArchiCAD units and converted to Grasshopper units when read
 * out. A column is placed by a base point, a height and two angles: a slant angle measured up from
 * the horizontal, and a slant direction angle in plan. The two-point constructor derives these
 * values, and EndPoint reverses the computation to rebuild the top point. Settings exposes the
 * other parameters as one object and converts lengths in each direction. Binary serialization adds
 * a version entry after the base data.
 */
#region Using Directives

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Resources;

using Newtonsoft.Json;

using Rhino.Geometry;

using System;
using System.Runtime.Serialization;

#endregion Using Directives

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Column : AC_Elem
    {
        #region Properties

        /// <summary>
        /// A new value is built on each read, and GetObjectData stores it under Column_Version.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        [JsonProperty("AnchorPoint")]
        private int? AnchorPoint { get; set; }

        [JsonProperty("BuildingMaterialId")]
        [JsonConverter(typeof(Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> BuildingMaterial { get; set; }

        /// <summary>
        /// Null when the converted base point is not valid, so callers must test HasValue before
        /// they use it.
        /// </summary>
        public Point3d? CenterPoint
        {
            get
            {
                Point3d internalPoint3d = Metrics.Converter.ToGH(Coordinate);
                if (!internalPoint3d.IsValid)
                {
                    return null;
                }
                return internalPoint3d;
            }
        }

        /// <summary>
        /// In GH coordinate system
        /// </summary>
        public Point3d? EndPoint
        {
            get
            {
                Point3d? num;
                double height;
                Point3d endPoint;
                try
                {
                    // A vertical slant of pi/2 gives a sine of 1. If the slant angle, height or
                    // base point is missing, reading Value throws and the catch returns null, as
                    // for a column built from only a center point.
                    height = Math.Sin(SlantAngle.Value);
                    // Height is converted to Grasshopper units before it is added to the
                    // converted center point, like width and depth in Settings.
                    double ghHeight = AC_Utility.Geometry.ConvertToGh(Height.Value);
                    endPoint = CenterPoint.Value + new Point3d(0, 0, ghHeight);
                    // A sine within 0.00001 of 1 counts as vertical, so the end point gets no
                    // horizontal offset.
                    if (Math.Abs(height) < 0.99999)
                    {
                        // This guards the division by the sine and skips the offset for a zero or
                        // negative height.
                        if (Height.Value > AC_Utility.Eps && height > AC_Utility.Eps)
                        {
                            // The horizontal run equals the height divided by tan(slant). For
                            // example, a slant of atan2(4,3) gives a sine of 0.8 and a cosine of
                            // 0.6, so a converted height of 4 gives a run of 0.6*4/0.8 = 3.
                            double distance = ((Math.Cos(SlantAngle.Value) * ghHeight) / height);
                            // This adds back the quarter turn that the two-point constructor
                            // subtracted, so the run points the same way as the original
                            // start-to-end direction.
                            double angle = SlantDirectionAngle.Value + Math.PI / 2;
                            endPoint.X += distance * Math.Cos(angle);
                            endPoint.Y += distance * Math.Sin(angle);
                        }
                    }
                    num = endPoint;
                }
                catch (Exception)
                {
                    Point3d? nullable = null;
                    num = nullable;
                }

                return num;
            }
        }

        [JsonProperty("CenterPoint")]
        [JsonConverter(typeof(Json.Converters.Point3dConverter))]
        private Point3d Coordinate { get; set; }

        [JsonProperty("Depth")]
        private double? Depth { get; set; }

        [JsonProperty("Height")]
        private double? Height { get; set; }

        [JsonProperty("IsCircleBased")]
        private bool? IsCircleBased { get; set; }

        [JsonProperty("RotationAngle")]
        private double? RotationAngle { get; set; }

        [JsonProperty("SlantAngle")]
        private double? SlantAngle { get; set; }

        [JsonProperty("SlantDirectionAngle")]
        private double? SlantDirectionAngle { get; set; }

        public Model.Settings.Column Settings
        {
            // Each read builds a new object, so changes to it reach the column only when the
            // object is assigned back. Height, base point and slant are not part of it.
            get => new Model.Settings.Column
            {
                ColumnType = StructureType,
                IsCircleBased = IsCircleBased,
                Width = AC_Utility.Geometry.ConvertToGh(Width),
                Depth = AC_Utility.Geometry.ConvertToGh(Depth),
                VeneerThickness = AC_Utility.Geometry.ConvertToGh(VeneerThickness),
                RotationAngle = RotationAngle,
                AnchorPoint = AnchorPoint,
                TopCutType = TopCutType,
                BottomCutType = BottomCutType,
                TopCustomCutAngle = TopCustomCutAngle,
                BottomCustomCutAngle = BottomCustomCutAngle,
                VeneerMaterial = VeneerMaterial,
                ParametricProfile = ParametricProfile,
                BuildingMaterial = BuildingMaterial,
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
                // A null value is ignored and leaves every field unchanged. Otherwise each length
                // is converted back to ArchiCAD units before it is stored.
                if (value != null)
                {
                    IsCircleBased = value.IsCircleBased;
                    Depth = AC_Utility.Geometry.ConvertToAc(value.Depth);
                    Width = AC_Utility.Geometry.ConvertToAc(value.Width);
                    VeneerThickness = AC_Utility.Geometry.ConvertToAc(value.VeneerThickness);
                    RotationAngle = value.RotationAngle;
                    AnchorPoint = value.AnchorPoint;
                    TopCutType = value.TopCutType;
                    BottomCutType = value.BottomCutType;
                    TopCustomCutAngle = value.TopCustomCutAngle;
                    BottomCustomCutAngle = value.BottomCustomCutAngle;
                    BuildingMaterial = value.BuildingMaterial;
                    VeneerMaterial = value.VeneerMaterial;
                    ParametricProfile = value.ParametricProfile;
                    // The settings name ColumnType maps to the StructureType field, which is
                    // serialized as Structure.
                    StructureType = value.ColumnType;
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

        [JsonProperty("Structure")]
        private AC_Elem_Structure? StructureType { get; set; }

        [JsonProperty("TopCutType")]
        private Model.Settings.Column.AC_Column_CutTypes? TopCutType { get; set; }

        [JsonProperty("BottomCutType")]
        private Model.Settings.Column.AC_Column_CutTypes? BottomCutType { get; set; }

        [JsonProperty("TopCustomCutAngle")]
        private double? TopCustomCutAngle { get; set; }

        [JsonProperty("BottomCustomCutAngle")]
        private double? BottomCustomCutAngle { get; set; }

        [JsonProperty("Profile")]
        private ParametricProfile ParametricProfile { get; set; }

        [JsonProperty("VeneerMaterialId")]
        [JsonConverter(typeof(Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> VeneerMaterial { get; set; }

        [JsonProperty("VeneerThickness")]
        private double? VeneerThickness { get; set; }

        [JsonProperty("Width")]
        private double? Width { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Column;

        #endregion Properties

        #region Constructors

        public AC_Column() { }

        public AC_Column(AC_Column other) : base(other) { }

        public AC_Column(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Only the base point is set, so Height and the slant angles stay null and EndPoint
        /// returns null.
        /// </summary>
        public AC_Column(Point3d centerPoint)
        {
            Coordinate = Metrics.Converter.ToAC(centerPoint);
        }

        public AC_Column(Point3d startPoint, Point3d endPoint)
        {
            Coordinate = Metrics.Converter.ToAC(startPoint);
            // Only the vertical difference sets the height. Horizontal displacement becomes slant
            // instead of length.
            Height = AC_Utility.Geometry.ConvertToAc(endPoint.Z - startPoint.Z);
            // An end point that is not above the start by more than Eps is rejected, for example
            // one at the same Z or below it.
            if (Height <= AC_Utility.Eps)
            {
                throw new Exception(Resources.Resources.AC_Column_Base_Height_Error1);
            }
            Point3d ac_startPoint = Metrics.Converter.ToAC(startPoint);
            Point3d ac_EndPoint = Metrics.Converter.ToAC(endPoint);
            // The plan offset is measured in ArchiCAD coordinates, the same units as Height, so
            // the two can be combined in Atan2.
            Vector2d horizontalVector = new Vector2d((ac_EndPoint.X - ac_startPoint.X), (ac_EndPoint.Y - ac_startPoint.Y));
            // Atan2(height, run) gives the angle from the horizontal. A run of 3 and a height of 4
            // gives about 0.927 rad. A plan offset no larger than Eps is treated as exactly
            // vertical (pi/2).
            SlantAngle = horizontalVector.Length > AC_Utility.Eps ? Math.Atan2(Height.Value, horizontalVector.Length) : Math.PI / 2;
            // A quarter turn is subtracted here, and EndPoint adds it back. A run along +X gives
            // -pi/2. A vertical column gets 0.
            SlantDirectionAngle = horizontalVector.Length > AC_Utility.Eps ? Math.Atan2(horizontalVector.Y, horizontalVector.X) - Math.PI / 2 : 0.0;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The base data is written first, then the column version.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Column_Version", Version);
        }

        #endregion Methods
    }
}
