using System;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;
using Color = System.Drawing.Color;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines material properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("Surface", "surfaceAttribute")]
    [Metadata.TypeInformation("Material_Name", "Material_Description")]
    [Metadata.Queryable("API.GetSurfaceAttributes", typeof(Metadata.AttributeQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<Material>))]
    public class Material:
        GeneralAttribute
    {
        /// <summary>
        ///   <para>Color of the selected material.</para>
        /// </summary>
        [JsonProperty("surfaceColor", Required = Required.Always)]
        [JsonConverter(typeof(ColorConverter))]
        public Color SurfaceColor { get; init; }

        /// <summary>
        ///   <para>The name of the selected texture. Requires setting the <i>Colors and Fills</i> option to <i>Actual Surfaces and Surface Textures.</i>.</para>
        /// </summary>
        [JsonProperty("texture", Required = Required.Default)]
        [JsonConverter(typeof(Json.Converters.CompositeConverter<string>), "name")]
        public string TextureName { get; init; }

        /// <summary>
        ///   <para>Dynamic reference wrapper to the used fill pattern.</para>
        /// </summary>
        [JsonProperty("fillId", Required = Required.AllowNull)]
        [JsonConverter(typeof(Json.Converters.Ref<FillPattern>), "attributeId")]
        public Database.Ref<FillPattern> FillPattern { get; init; }

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public new Version Version => new Version(1, 0, 0);
    }
}
