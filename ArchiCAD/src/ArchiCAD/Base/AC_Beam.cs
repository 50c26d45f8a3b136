using System;
using System.Runtime.Serialization;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metrics;
using ArchiCAD.Resources;
using Newtonsoft.Json;

using Rhino;

using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Settings;
using Rhino.Geometry;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Represents a Beam AC_Database.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Beam : AC_Elem
    {
        #region reference properties.

        /// <summary>
        /// Near zero means a straight beam; see the Curve property.
        /// </summary>
        [JsonProperty(PropertyName = "ArcAngle")]
        private double? ArcAngle { get; set; }

        [JsonProperty(PropertyName = "AnchorPoint")]
        private int? AnchorPoint { get; set; }

        [JsonProperty(PropertyName = "AxisOffset")]
        private double? AxisOffset { get; set; }

        [JsonProperty(PropertyName = "BuildingMaterialId"), JsonConverter( typeof( Json.Converters.Ref<BuildingMaterial> ) )]
        private Model.Database.Ref<BuildingMaterial> BuildingMaterial { get; set; }

        [JsonProperty(PropertyName = "TopCutType")]
        private Beam.AC_Beam_CutTypes? TopCutType { get; set; }

        [JsonProperty(PropertyName = "BottomCutType")]
        private Beam.AC_Beam_CutTypes? BottomCutType { get; set; }

        [JsonProperty(PropertyName = "TopCustomCutAngle")]
        private double? TopCustomCutAngle { get; set; }

        [JsonProperty(PropertyName = "BottomCustomCutAngle")]
        private double? BottomCustomCutAngle { get; set; }

        [JsonProperty(PropertyName = "IsCircleBased")]
        private bool? IsCircleBased { get; set; }

        [JsonProperty(PropertyName = "Profile")]
        private ParametricProfile ParametricProfile { get; set; }

        /// <summary>
        /// Endpoints are stored in the application's units; Curve converts them back to model
        /// units.
        /// </summary>
        [JsonProperty(PropertyName = "EndPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d EndPoint { get; set; }

        [JsonProperty(PropertyName = "Height")]
        private double? Height { get; set; }

        /// <summary>
        /// Needed for the three-point arc; for lines it is only kept.
        /// </summary>
        [JsonProperty(PropertyName = "MidPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d MidPoint { get; set; }

        [JsonProperty(PropertyName = "ProfileRotation")]
        private double? ProfileRotation { get; set; }

        [JsonProperty(PropertyName = "RotationAngle")]
        private double? RotationAngle { get; set; }

        [JsonProperty(PropertyName = "SlantAngle")]
        private double? SlantAngle { get; set; }

        [JsonProperty(PropertyName = "StartPoint"), JsonConverter(typeof(Point3dConverter))]
        private Point3d StartPoint { get; set; }

        [JsonProperty(PropertyName = "VerticalCurve")]
        private double? VerticalCurveHeight { get; set; }

        [JsonProperty(PropertyName = "Structure")]
        private AC_Elem_Structure? Structure { get; set; }

        [JsonProperty(PropertyName = "Width")]
        private double? Width { get; set; }

        #endregion

        /// <summary>
        /// Gets the type of the Element.
        /// </summary>
        public override AC_Elem_Type Type => AC_Elem_Type.Beam; 

        /// <summary>
        /// Get the class version.
        /// </summary>
        private Version Version => new Version( 1, 0, 0 );

        /// <summary>
        /// Represents the beam curve. Basically, it's a <code>LineCurve</code>, but if the <see cref="AC_Beam"/>'s <see cref="ArcAngle"/>
        /// isn't 0, this will be a <code>ArcCurve</code>.
        /// </summary>
        /// <see cref="LineCurve"/>
        /// <see cref="Arc"/>
        public Curve Curve
        {
            // Points are converted from stored application units to model units before building
            // geometry.
            get
            {
                // A null ArcAngle, collinear points for an arc, or a missing document ends up here
                // and gives null instead of throwing.
                try
                {
                    Point3d startPoint = Metrics.Converter.ToGH( StartPoint );
                    Point3d midPoint = Metrics.Converter.ToGH( MidPoint );
                    Point3d endPoint = Metrics.Converter.ToGH( EndPoint );

                    Curve curve;
                    // Angles below 1e-5 in magnitude count as straight, so nearly zero values from
                    // rounding still give a line.
                    if( Math.Abs( ArcAngle.Value ) >= AC_Utility.Eps )
                    {
                        curve = new ArcCurve( new Arc( startPoint, midPoint, endPoint ) );
                    } else
                    {
                        curve = new LineCurve( new Line( startPoint, endPoint ) );
                    }
                    return curve;
                } catch( Exception )
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Represent the All component Settings. By the end, when we use this method, we get back a copy of all elements. 
        /// So if you modify the return <see cref="AC_Beam.Settings"/>, please set back into <see cref="AC_Beam.Settings"/>.
        /// In opposite situation, it won't make any difference.
        /// </summary>
        /// <code>You can use this method to set / get all of the AC_Beam component property.</code>
        /// <see cref="Beam"/>
        public Beam Settings
        {
            // Builds a new Beam on each read, with lengths converted to model units; changes to it
            // only take effect once the object is assigned back.
            get
            {
                return new Beam
                {
                    BeamType = this.Structure,
                    Width = AC_Utility.Geometry.ConvertToGh(this.Width),
                    AxisOffset = AC_Utility.Geometry.ConvertToGh(this.AxisOffset),
                    Height = AC_Utility.Geometry.ConvertToGh(this.Height),
                    IsCircleBased = this.IsCircleBased,
                    ProfileRotation = this.ProfileRotation,
                    AnchorPoint = this.AnchorPoint,
                    TopCutType = this.TopCutType,
                    BottomCutType = this.BottomCutType,
                    TopCustomCutAngle = this.TopCustomCutAngle,
                    BottomCustomCutAngle = this.BottomCustomCutAngle,
                    ParametricProfile = this.ParametricProfile,
                    BuildingMaterial = this.BuildingMaterial,
                    Layer = this.Layer,
                    VerticalCurveHeight = AC_Utility.Geometry.ConvertToGh( this.VerticalCurveHeight ),
                    HomeStory = this.HomeStory,
                    Favorite = this.Favorite,
                    Id = this.Id,
                    PositionCategory = this.PositionCategory,
                    StructuralFunction = this.StructuralFunction,
                    RenovationStatus = this.RenovationStatus,
                    PropertySettings = this.PropertySettings
                };
            }
            // Null is ignored and leaves the beam unchanged. Width, Height, AxisOffset and
            // VerticalCurveHeight are converted back to application units; angles and the rest are
            // copied as they are.
            set
            {
                if( value != null )
                {
                    
                    this.Height = AC_Utility.Geometry.ConvertToAc(value.Height);
                    this.Width = AC_Utility.Geometry.ConvertToAc(value.Width);
                    this.AxisOffset = AC_Utility.Geometry.ConvertToAc(value.AxisOffset);
                    this.IsCircleBased = value.IsCircleBased;
                    this.ProfileRotation = value.ProfileRotation;
                    this.BuildingMaterial = value.BuildingMaterial;
                    this.ParametricProfile = value.ParametricProfile;
                    this.AnchorPoint = value.AnchorPoint;
                    this.TopCutType = value.TopCutType;
                    this.BottomCutType = value.BottomCutType;
                    this.TopCustomCutAngle = value.TopCustomCutAngle;
                    this.BottomCustomCutAngle = value.BottomCustomCutAngle;
                    this.ParametricProfile = value.ParametricProfile;
                    this.Structure = value.BeamType;
                    this.Layer = value.Layer;
                    this.VerticalCurveHeight = AC_Utility.Geometry.ConvertToAc(value.VerticalCurveHeight);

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

        /// <summary>
        /// Initializes a new instance of the <code>AC_Beam</code> class.
        /// </summary>
        /// <remarks>Use this constructor when you are using this component in <code>RhinoCommon</code> environment. Or
        /// when you have an instance of this object if you are using ArchiCAD.</remarks>
        public AC_Beam()
        { }

        /// <summary>
        /// Initializes a new instance of the <code>AC_Beam</code> class.
        /// </summary>
        /// <remarks>
        /// Use this constructor if you would like to create an exact copy of your specific
        /// AC_Beam.
        /// </remarks>
        public AC_Beam(AC_Beam other)
            : base(other)
        {
        } //// constructor

        /// <summary>
        /// Initializes a new instance of the <code>AC_Beam</code> class.
        /// </summary>
        /// <remarks>Use this constructor when you are using this component in <code>RhinoCommon</code> environment. Or
        /// when you have an instance of this object if you are using ArchiCAD.</remarks>
        /// <param name="info">.</param>
        /// <param name="context">.</param>
        public AC_Beam(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        } //// constructor

        /// <summary>
        /// Initializes a new instance of the <code>AC_Beam</code> class and real a <see cref="AC_Arc"/>.
        /// </summary>
        /// <remarks>Use this constructor when you have an instance of <see cref="AC_Arc"/> as input and transform it into this component.</remarks>
        /// <exception cref="Exception">
        /// <code> arc </code> is not on a plane which is a parallel to the WorldXY plane, or its slant angle is out of range.
        /// </exception>
        /// <param name="arc">The <code>AC_Arc</code> you would like to transform into a <code>AC_Beam</code>.</param>
        /// <see cref="AC_Arc"/>
        public AC_Beam(AC_Arc arc)
        {
            // Only arcs lying in a plane parallel to world XY can become a beam.
            if( !arc.IsParallelTo( Plane.WorldXY ) )
                throw new Exception( Resources.Resources.AC_Beam_Comp_Arc_Error1 );

            // Slant must stay within plus or minus 89 degrees; the check is done in degrees while
            // the stored value stays as given.
            if( RhinoMath.ToDegrees( arc.SlantAngle ) < -89.0 || RhinoMath.ToDegrees( arc.SlantAngle ) > 89.0 )
                throw new Exception( Resources.Resources.AC_Beam_Base_Error_SlantAngle );

            // Points are stored without unit conversion here, unlike the Settings setter.
            this.StartPoint = arc.StartPoint.RhPoint3D;
            this.EndPoint = arc.EndPoint.RhPoint3D;
            this.MidPoint = arc.MidPoint.RhPoint3D;

            this.ArcAngle = arc.Angle;
            this.SlantAngle = arc.SlantAngle;
        } //// constructor

        /// <summary>
        /// Initializes a new instance of the <code>AC_Beam</code> class and real a <see cref="AC_Line"/>.
        /// </summary>
        /// <remarks>Use this constructor when you have an instance of <see cref="AC_Line"/> as input and transform it into this component.</remarks>
        /// <exception cref="Exception">
        /// The slant angle of <code> line </code> is out of range.
        /// </exception>
        /// <see cref="AC_Line"/>
        public AC_Beam(AC_Line line)
        {
            if( RhinoMath.ToDegrees( line.SlantAngle ) < -89.0 || RhinoMath.ToDegrees( line.SlantAngle ) > 89.0 )
                throw new Exception( Resources.Resources.AC_Beam_Base_Error_SlantAngle );

            this.StartPoint = line.StartPoint.RhPoint3D;
            this.MidPoint = line.MidPoint.RhPoint3D;
            this.EndPoint = line.EndPoint.RhPoint3D;

            this.SlantAngle = line.SlantAngle;
            // Zero arc angle makes Curve build a straight line from start to end.
            this.ArcAngle = 0.0;
        } //// constructor

        #region  serialize method.
        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        /// <exception cref="System.ArgumentNullException">The info parameter is null.</exception>
        /// <exception cref="System.Security.SecurityException">The caller does not have the required permission.</exception>
        public override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Base data is written first, then this class's own version under a separate key.
            base.GetObjectData( info, context );

            info.AddValue("Beam_Version", this.Version);
        }//// method
        #endregion serialize method.
    }//// class
}//// namespace
