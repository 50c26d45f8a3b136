using System;
using System.Runtime.Serialization;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metrics;
using Newtonsoft.Json;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Settings;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Represents a Wall AC_Database.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Wall : AC_Elem
    {
        #region reference properties.

        /// <summary>
        /// Near zero means a straight wall; see the Curve property.
        /// </summary>
        [JsonProperty(PropertyName = "ArcAngle")]
        private double? ArcAngle { get; set; }

        [JsonProperty(PropertyName = "BuildingMaterialId"), JsonConverter(typeof(Json.Converters.Ref<BuildingMaterial>))]
        private Model.Database.Ref<BuildingMaterial> BuildingMaterial { get; set; }

        [JsonProperty(PropertyName = "CompositeId"), JsonConverter(typeof(Json.Converters.Ref<Composite>))]
        private Model.Database.Ref<Composite> Composite { get; set; }

        [JsonProperty(PropertyName = "EndPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d EndPoint { get; set; }

        [JsonProperty(PropertyName = "Height")]
        private double? Height { get; set; }

        [JsonProperty(PropertyName = "InsideSlantAngle")]
        private double? InsideSlantAngle { get; set; }

        [JsonProperty(PropertyName = "MidPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d MidPoint { get; set; }

        [JsonProperty(PropertyName = "Offset")]
        private double? Offset { get; set; }

        [JsonProperty(PropertyName = "OutsideSlantAngle")]
        private double? OutsideSlantAngle { get; set; }

        [JsonProperty(PropertyName = "Profile")]
        private ParametricProfile ParametricProfile { get; set; }

        [JsonProperty(PropertyName = "ProfileType")]
        private int? ProfileType { get; set; }

        [JsonProperty(PropertyName = "ReferenceLineLocation")]
        private int? ReferenceLineLocation { get; set; }

        [JsonProperty(PropertyName = "StartPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d StartPoint { get; set; }

        [JsonProperty(PropertyName = "Structure")]
        private AC_Elem_Structure? Structure { get; set; }

        [JsonProperty(PropertyName = "Thickness")]
        private double? Thickness { get; set; }

        [JsonProperty(PropertyName = "ThicknessTrapezoid")]
        private double? ThicknessTrapezoid { get; set; }

        [JsonProperty(PropertyName = "WallType")]
        private int? WallType { get; set; }

        #endregion

        /// <summary>
        /// Gets the type of the Element.
        /// </summary>
        public override AC_Elem_Type Type => AC_Elem_Type.Wall;

        /// <summary>
        /// Get the class version.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Represents the wall reference line: a <code>LineCurve</code>, or an <code>ArcCurve</code> when
        /// <see cref="ArcAngle"/> isn't 0. Null when the points do not make a curve.
        /// </summary>
        public Curve Curve
        {
            get
            {
                try
                {
                    Point3d startPoint = Metrics.Converter.ToGH(StartPoint);
                    Point3d midPoint = Metrics.Converter.ToGH(MidPoint);
                    Point3d endPoint = Metrics.Converter.ToGH(EndPoint);

                    Curve curve;
                    if (Math.Abs(ArcAngle.Value) >= AC_Utility.Eps)
                    {
                        curve = new ArcCurve(new Arc(startPoint, midPoint, endPoint));
                    }
                    else
                    {
                        curve = new LineCurve(new Line(startPoint, endPoint));
                    }
                    return curve;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds a new <see cref="Wall"/> on each read; changes to it only take effect once it is
        /// assigned back. Null is ignored on assignment.
        /// </summary>
        public Wall Settings
        {
            get
            {
                // The profile goes before Height and Thickness, and the slant angles before
                // ProfileType, because those setters depend on them.
                return new Wall
                {
                    StructureType = this.Structure,
                    WallType = this.WallType,
                    BuildingMaterial = this.BuildingMaterial,
                    Composite = this.Composite,
                    ParametricProfile = this.ParametricProfile,
                    Height = AC_Utility.Geometry.ConvertToGh(this.Height),
                    Thickness = AC_Utility.Geometry.ConvertToGh(this.Thickness),
                    ThicknessTrapezoid = AC_Utility.Geometry.ConvertToGh(this.ThicknessTrapezoid),
                    InsideSlantAngle = this.InsideSlantAngle,
                    OutsideSlantAngle = this.OutsideSlantAngle,
                    ProfileType = this.ProfileType,
                    ReferenceLineLocation = this.ReferenceLineLocation,
                    Offset = AC_Utility.Geometry.ConvertToGh(this.Offset),
                    Layer = this.Layer,
                    HomeStory = this.HomeStory,
                    Favorite = this.Favorite,
                    Id = this.Id,
                    PositionCategory = this.PositionCategory,
                    StructuralFunction = this.StructuralFunction,
                    RenovationStatus = this.RenovationStatus,
                    PropertySettings = this.PropertySettings
                };
            }
            set
            {
                if (value != null)
                {
                    this.Structure = value.StructureType;
                    this.WallType = value.WallType;
                    this.BuildingMaterial = value.BuildingMaterial;
                    this.Composite = value.Composite;
                    this.ParametricProfile = value.ParametricProfile;
                    this.Height = AC_Utility.Geometry.ConvertToAc(value.Height);
                    this.Thickness = AC_Utility.Geometry.ConvertToAc(value.Thickness);
                    this.ThicknessTrapezoid = AC_Utility.Geometry.ConvertToAc(value.ThicknessTrapezoid);
                    this.InsideSlantAngle = value.InsideSlantAngle;
                    this.OutsideSlantAngle = value.OutsideSlantAngle;
                    this.ProfileType = value.ProfileType;
                    this.ReferenceLineLocation = value.ReferenceLineLocation;
                    this.Offset = AC_Utility.Geometry.ConvertToAc(value.Offset);
                    this.Layer = value.Layer;
                    this.HomeStory = value.HomeStory;
                    this.Favorite = value.Favorite;
                    this.Id = value.Id;
                    this.PositionCategory = value.PositionCategory;
                    this.StructuralFunction = value.StructuralFunction;
                    this.RenovationStatus = value.RenovationStatus;
                    this.PropertySettings = value.PropertySettings;
                }
            }
        }

        public AC_Wall()
        { }

        public AC_Wall(AC_Wall other)
            : base(other)
        {
        }

        public AC_Wall(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <code>AC_Wall</code> class on a <see cref="AC_Arc"/>.
        /// </summary>
        public AC_Wall(AC_Arc arc)
        {
            this.StartPoint = arc.StartPoint.RhPoint3D;
            this.EndPoint = arc.EndPoint.RhPoint3D;
            this.MidPoint = arc.MidPoint.RhPoint3D;

            this.ArcAngle = arc.Angle;
        }

        /// <summary>
        /// Initializes a new instance of the <code>AC_Wall</code> class on a <see cref="AC_Line"/>.
        /// </summary>
        public AC_Wall(AC_Line line)
        {
            this.StartPoint = line.StartPoint.RhPoint3D;
            this.MidPoint = line.MidPoint.RhPoint3D;
            this.EndPoint = line.EndPoint.RhPoint3D;

            this.ArcAngle = 0.0;
        }

        /// <summary>
        /// Curve parameter at the given distance along the reference line from its start.
        /// </summary>
        public double CurveParam(double distance)
        {
            Curve.LengthParameter(distance, out double t);
            return t;
        }

        /// <summary>
        /// Curve parameter of the reference line point closest to the given point.
        /// </summary>
        public double CurveParam(Point3d point)
        {
            Curve.ClosestPoint(point, out double t);
            return t;
        }

        /// <summary>
        /// Side of the reference line the point lies on: 1 or -1, 0 on the line.
        /// </summary>
        public int GetPointPosition(Point3d point)
        {
            return AC_Utility.Geometry.PointPosition(Curve, point);
        }

        /// <summary>
        /// Side of the perpendicular to the reference line at parameter t the point lies on: 1 or
        /// -1, 0 on the perpendicular.
        /// </summary>
        public int GetPointPosition(Point3d point, double t)
        {
            return AC_Utility.Geometry.PointPosition(AC_Utility.Geometry.GetPerpendicularToCurvePoint(Curve, t), point);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Wall_Version", this.Version);
        }
    }
}
