/*
 * Represents a 2D polyline element carrying a pen, a line type, a line category and a reference to
 * a navigator viewpoint. It serializes through Newtonsoft opt-in members, with Ref converters for
 * the referenced line type and viewpoint. The geometry constructor converts a Rhino curve into the
 * stored polyline form and rejects results that are not planar on XY. Curve hands the stored
 * contour back as a Rhino curve. Settings exposes the style and attribute fields as a detached
 * object that is edited and then assigned back. Preview curves come from PreviewGenerator, and any
 * failure there yields null.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Rhino.Geometry;

using ArchiCAD.Json.Converters;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Resources;

#endregion

namespace ArchiCAD.Base
{
    /// <summary>
    /// Handles an ArchiCAD polyline.
    /// </summary>
    [Serializable, JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Polyline : AC_Elem
    {
        #region Properties
        /// <summary>
        /// Nullable like the other style fields, so an unset category stays null through Settings.
        /// </summary>
        [JsonProperty(PropertyName = "LineCategory")] private int? LineCategory { get; set; }

        /// <summary>
        /// Serialized as a database reference through the Ref converter and exchanged through
        /// Settings.
        /// </summary>
        [JsonProperty(PropertyName = "LineTypeId")]
        [JsonConverter(typeof(Ref<LineType>))]
        private ArchiCAD.Model.Database.Ref<LineType> LineType { get; set; }

        /// <summary>
        /// The setter is private, and Settings does not include this field, so assigning settings
        /// never changes the viewpoint.
        /// </summary>
        [JsonProperty(PropertyName = "NavigatorItem")]
        [JsonConverter(typeof(Ref<GeneralViewpoint>))]
        public ArchiCAD.Model.Database.Ref<GeneralViewpoint> Viewpoint { get; private set; }

        /// <summary>
        /// Stored as a nullable byte, so a pen index must fit in 0 to 255.
        /// </summary>
        [JsonProperty(PropertyName = "PenId")] private byte? PenId { get; set; }

        /// <summary>
        /// May be null when the object was built with the default constructor or when the curve
        /// conversion returned null.
        /// </summary>
        [JsonProperty(PropertyName = "Polyline")] private AC_PolylineCurve Polyline { get; set; }

        public override AC_Elem_Type Type => AC_Elem_Type.Polyline;

        public Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Null-conditional, so this returns null rather than throwing when no polyline is stored.
        /// </summary>
        public Curve Curve => Polyline?.ContourCurve;

        public ArchiCAD.Model.Settings.Polyline Settings
        {
            get
            {
                // The settings carry no HomeStory, viewpoint or geometry; only the style and
                // attribute fields listed here are exchanged.
                return new ArchiCAD.Model.Settings.Polyline()
                {
                    PenId = PenId,
                    LineType = LineType,
                    LineCategory = LineCategory,
                    Layer = Layer,
                    Favorite = Favorite,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings,
                };
            }
            set
            {
                // A null assignment is ignored and leaves every field unchanged.
                if (value == null) return;
                PenId = value.PenId;
                LineType = value.LineType;
                LineCategory = value.LineCategory;
                Layer = value.Layer;
                Favorite = value.Favorite;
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
        /// Initializes a new instance of the <see cref="AC_Polyline"/> class.
        /// </summary>
        public AC_Polyline() : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Polyline"/> class. This is a copy constructor.
        /// </summary>
        /// <param name="other"><see cref="AC_Polyline"/> to be copied.</param>
        public AC_Polyline(AC_Polyline other) : base(other)
        {
            // Copies the polyline-specific fields; the base copy constructor handles the shared
            // element fields.
            this.Polyline = other.Polyline;
            this.Viewpoint = other.Viewpoint;
            this.PenId = other.PenId;
            this.LineType = other.LineType;
            this.LineCategory = other.LineCategory;
        }

        /// <summary>
        /// Called by serialization.
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        public AC_Polyline(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
        /// <param name="curve">Geometry curve containing a 2d polyline or 2d arc.</param>
        /// <param name="navItem"><see cref="GeneralViewpoint"></see></param>
        public AC_Polyline(Curve curve, ArchiCAD.Model.Database.Ref<GeneralViewpoint> navItem) : base()
        {
            // A null conversion result is accepted without error, because the planarity check
            // below runs only on a non-null polyline.
            this.Polyline = AC_Utility.Geometry.ConvertToAcPoly(curve);
            this.Viewpoint = navItem;

            // A non-null polyline that does not lie flat on the XY plane aborts construction with
            // the resource error message.
            if (this.Polyline != null && !this.Polyline.IsPlanarOnXY)
                throw new Exception(Resources.Resources.AC_Spline_Base_Curve_Error1);
        }
        #endregion

        #region Methods
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The version is written after the base data under this class's own key.
            info.AddValue("Polyline_Version", this.Version);
        }

        /// <summary>
        /// Returns null, not an empty sequence, when preview generation throws, so callers must
        /// check for null before iterating.
        /// </summary>
        public IEnumerable<Curve> GenerateCurvePreview()
        {
            try
            {
                var pGen = new PreviewGenerator(Preview);
                return pGen.GenerateCurves();
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
