/*
 * Describes a composite attribute: a total thickness, an ordered list of skins that each point to
 * a building material through a Ref, and the element types the composite may be used with. The Is*
 * properties compute their answers from those lists on every call, so they follow any change to
 * the lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Database;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Attributes;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(CommandObjectConverter<Composite>))]
[TypeInformation("Composite_Name", "Composite_Description")]
[CommandObject("Composite", "compositeAttribute")]
[Queryable("API.GetCompositeAttributes", typeof(AttributeQueryDescriptor))]
public sealed class Composite : GeneralAttribute
{
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class CompositeSkin
    {
        [JsonProperty(PropertyName = "isCore", Required = Required.Always)]
        public bool IsCore { get; init; }

        [JsonProperty(PropertyName = "thickness", Required = Required.Always)]
        public float Thickness { get; init; }

        [JsonProperty(PropertyName = "buildingMaterialId", Required = Required.AllowNull)]
        [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<BuildingMaterial>), "attributeId")]
        public Database.Ref<BuildingMaterial>? BuildingMaterial { get; init; }

        /// <summary>
        /// Required.Default lets the pen index be absent or null, so callers must handle a missing
        /// frame pen.
        /// </summary>
        [JsonProperty(PropertyName = "framePenIndex", Required = Required.Default)]
        public byte? FramePenIndex { get; init; }
    }

    [JsonProperty(PropertyName = "totalThickness", Required = Required.Always)]
    public float Thickness { get; init; }

    /// <summary>
    /// Each skin item is handled by CompositeConverter with the "compositeSkin" parameter. The list
    /// starts empty, so IsCore also works on an instance that was never deserialized.
    /// </summary>
    [JsonProperty(PropertyName = "compositeSkins", Required = Required.Always, ItemConverterType = typeof(CompositeConverter<CompositeSkin>), ItemConverterParameters = new object[]{"compositeSkin"})]
    public IReadOnlyList<CompositeSkin> CompositeSkins { get; init; } = new List<CompositeSkin>();

    [JsonProperty(PropertyName = "useWith", Required = Required.Always, ItemConverterType = typeof(TypeName))]
    public IReadOnlyList<Type> Availability { get; init; } = new List<Type>();

    public new Version Version => new Version(1, 0, 0);

    /// <summary>
    /// True when at least one skin is flagged as core; an empty skin list gives false.
    /// </summary>
    public bool IsCore => CompositeSkins.Any(skin => skin.IsCore);

    /// <summary>
    /// Each of these checks Availability for one exact element type, so a list holding only Wall
    /// makes IsWall true and the other three false.
    /// </summary>
    public bool IsRoof => Availability.Contains(typeof(Elements.Roof));

    public bool IsShell => Availability.Contains(typeof(Elements.Shell));

    public bool IsSlab => Availability.Contains(typeof(Elements.Slab));

    public bool IsWall => Availability.Contains(typeof(Elements.Wall));
}
