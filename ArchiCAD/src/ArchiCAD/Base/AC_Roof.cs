/*
 * Wraps an ArchiCAD roof element: an outline polyline plus roof values held in private
 * JSON-serialized properties. The outline is given once in the constructor and read back through
 * Curve. The other values move in and out together through Settings, which converts Thickness
 * between Grasshopper and ArchiCAD units and passes EdgeAngle through unchanged. GetObjectData
 * appends the roof version to the base class data.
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

    /// <summary>
    /// Wrapper for ArchiCAD roof planes, outlined by a polyline.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_Roof : AC_Elem
    {
        [JsonProperty(PropertyName = "BuildingMaterialId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>))]
        private Ref<BuildingMaterial> BuildingMaterial { get; set; } = null;

        [JsonProperty(PropertyName = "CompositeId")]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<Composite>))]
        private Ref<Composite> Composite { get; set; } = null;

        /// <summary>
        /// An angle, so Settings copies it without unit conversion, unlike Thickness.
        /// </summary>
        [JsonProperty(PropertyName = "EdgeAngle")]
        private double? EdgeAngle { get; set; } = null;

        [JsonProperty(PropertyName = "Polyline")]
        private AC_PolylineCurve Polyline { get; set; } = null;

        /// <summary>
        /// Exposed in the settings under the name RoofType.
        /// </summary>
        [JsonProperty(PropertyName = "Structure")]
        private AC_Elem_Structure? StructureType { get; set; } = null;

        /// <summary>
        /// Kept in ArchiCAD units; only Settings converts it.
        /// </summary>
        [JsonProperty(PropertyName = "Thickness")]
        private double? Thickness { get; set; } = null;

        public override AC_Elem_Type Type => AC_Elem_Type.Roof;

        /// <summary>
        /// Computed on each access, so the written version is always 1.0.0.
        /// </summary>
        private Version Version => new Version(1, 0, 0);

        /// <summary>
        /// Returns a copy of the roof outline.
        /// </summary>
        public AC_PolylineCurve Curve => AC_Utility.Object.Clone(Polyline);

        /// <summary>
        /// Returns the roof settings; Thickness is converted between the two applications' units.
        /// </summary>
        public Roof Settings
        {
            get
            {
                // Built anew on every read. Thickness goes from ArchiCAD to Grasshopper units,
                // while EdgeAngle, the references and the classification values are copied as they
                // are.
                return new Roof
                {
                    RoofType = StructureType,
                    EdgeAngle = EdgeAngle,
                    Thickness = Geometry.ConvertToGh(Thickness),
                    Composite = Composite,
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
            }
            set
            {
                // A null value keeps all current settings.
                if (value == null) return;
                EdgeAngle = value.EdgeAngle;
                // Converted into ArchiCAD units for storage; the getter converts it back.
                Thickness = Geometry.ConvertToAc(value.Thickness);
                Composite = value.Composite;
                BuildingMaterial = value.BuildingMaterial;
                // RoofType in the settings maps to the Structure JSON property.
                StructureType = value.RoofType;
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

        public AC_Roof()
        {
        }

        public AC_Roof(AC_Roof other) : base(other)
        {
        }

        public AC_Roof(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <param name="curve">Outline of the roof.</param>
        public AC_Roof(AC_PolylineCurve curve)
        {
            // Stores the caller's polyline instance itself, so later changes to that object show
            // up in this roof. Curve passes it through AC_Utility.Object.Clone on the way out.
            Polyline = curve;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data first, then the roof version under the key Roof_Version.
            base.GetObjectData(info, context);

            info.AddValue("Roof_Version", Version);
        }
    }
}
