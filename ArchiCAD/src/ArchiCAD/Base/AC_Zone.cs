/*
 * Wraps a zone's outline polyline and stamp position together with its settings values, storing
 * lengths and the stamp point in the application's units. Constructors convert the incoming stamp
 * point, and in one overload the Rhino curve, into that form; StampPosition and Settings convert
 * back on each read. Only members marked JsonProperty are serialized, since the class opts in, and
 * Curve returns a clone rather than the stored outline.
 */
namespace ArchiCAD.Base
{
    using System;
    using System.Runtime.Serialization;
    using static AC_Utility;
    using ArchiCAD.Model.Attributes;
    using ArchiCAD.Model.Database;
    using Model.Settings;
    using Newtonsoft.Json;
    using Rhino.Geometry;

    /// <summary>
    /// Wrapper for ArchiCAD zones: an outline polyline and the position of the zone stamp.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Zone : AC_Elem
    {
        /// <summary>
        /// Written under the JSON name CategoryId using the custom Ref converter; Settings passes
        /// it through unconverted.
        /// </summary>
        [JsonProperty(PropertyName = "CategoryId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<ZoneCategory>))]
        private Ref<ZoneCategory> Category { get; set; } = null;

        /// <summary>
        /// Held in the application's units; Settings converts it with ConvertToGh on read and
        /// ConvertToAc on write. SubfloorThickness follows the same rule.
        /// </summary>
        [JsonProperty(PropertyName = "Height")]
        private double? Height { get; set; } = null;

        [JsonProperty(PropertyName = "Polyline")]
        private AC_PolylineCurve Polyline { get; set; } = null;

        [JsonProperty(PropertyName = "RoomName")]
        private string RoomName { get; set; } = null;

        [JsonProperty(PropertyName = "RoomNumber")]
        private string RoomNumber { get; set; } = null;

        /// <summary>
        /// Stored in the application's units; StampPosition converts it back.
        /// </summary>
        [JsonProperty(PropertyName = "StampPosition"), JsonConverter(typeof(ArchiCAD.Json.Converters.Point3dConverter))]
        private Point3d Stamp { get; set; }

        [JsonProperty(PropertyName = "SubfloorThickness")]
        private double? SubfloorThickness { get; set; } = null;

        public override AC_Elem_Type Type => AC_Elem_Type.Zone;

        /// <summary>
        /// Private and not serialized as JSON; GetObjectData records it under Zone_Version.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Returns a copy of the zone outline.
        /// </summary>
        public AC_PolylineCurve Curve => AC_Utility.Object.Clone(Polyline);

        /// <summary>
        /// Converted from the stored application-unit point on each read, so the result is
        /// recomputed rather than cached.
        /// </summary>
        public Point3d StampPosition => Metrics.Converter.ToGH(Stamp);

        /// <summary>
        /// Returns the zone settings; lengths are converted between the two applications' units.
        /// </summary>
        public Zone Settings
        {
            get
            {
                // Builds a fresh Zone on every read, so edits to the returned object reach the
                // zone only when assigned back through the setter.
                return new Zone
                {
                    Category = Category,
                    RoomName = RoomName,
                    RoomNumber = RoomNumber,
                    SubfloorThickness = Geometry.ConvertToGh(SubfloorThickness),
                    Height = Geometry.ConvertToGh(Height),
                    Layer = Layer,
                    HomeStory = HomeStory,
                    Favorite = Favorite,
                    Id = Id,
                    PositionCategory = PositionCategory,
                    StructuralFunction = StructuralFunction,
                    RenovationStatus = RenovationStatus,
                    PropertySettings = PropertySettings
                };
            }
            set
            {
                // A null value is ignored and every field keeps its value.
                if (value == null) return;
                Category = value.Category;
                RoomName = value.RoomName;
                RoomNumber = value.RoomNumber;
                SubfloorThickness = Geometry.ConvertToAc(value.SubfloorThickness);
                Height = Geometry.ConvertToAc(value.Height);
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

        public AC_Zone()
        {
        }

        public AC_Zone(AC_Zone other) : base(other)
        {
        }

        public AC_Zone(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="curve">Outline of the zone.</param>
        /// <param name="stampPosition">Position of the zone stamp.</param>
        public AC_Zone(AC_PolylineCurve curve, Point3d stampPosition)
        {
            // Stored as given; only the Curve property clones on read.
            Polyline = curve;
            // Converted to the application's units once here; StampPosition applies the reverse
            // conversion.
            Stamp = Metrics.Converter.ToAC(stampPosition);
        }

        /// <param name="curve">Outline of the zone.</param>
        /// <param name="stampPosition">Position of the zone stamp.</param>
        public AC_Zone(Curve curve, Point3d stampPosition) : this(Geometry.ConvertToAcPoly(curve), stampPosition)
        {
        }

        /// <summary>
        /// Base data is written first, then the version under Zone_Version.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Zone_Version", Version);
        }
    }
}
