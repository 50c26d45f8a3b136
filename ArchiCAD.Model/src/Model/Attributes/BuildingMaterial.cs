/*
 * Describes a building material attribute as a JSON command object, read and written by
 * CommandObjectConverter and queried through the attribute query descriptor. Its cut fill and cut
 * surface are held as Ref handles, so the linked FillPattern and Material are looked up in a
 * database when accessed rather than stored inside this object.
 */
using System;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Database;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Attributes;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(CommandObjectConverter<BuildingMaterial>))]
[TypeInformation("BuildingMaterial_Name", "BuildingMaterial_Description")]
[CommandObject("BuildingMaterial", "buildingMaterialAttribute")]
[Queryable("API.GetBuildingMaterialAttributes", typeof(AttributeQueryDescriptor))]
public sealed class BuildingMaterial : GeneralAttribute
{
    /// <summary>
    /// Required.AllowNull means the "cutFillId" key must be present but may be null, which leaves
    /// CutFill null; a non-null value is turned into a Ref by the Ref converter with the
    /// "attributeId" parameter.
    /// </summary>
    [JsonProperty(PropertyName = "cutFillId", Required = Required.AllowNull)]
    [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<FillPattern>), "attributeId")]
    public Database.Ref<FillPattern>? CutFill { get; init; }

    [JsonProperty(PropertyName = "cutSurfaceId", Required = Required.AllowNull)]
    [JsonConverter(typeof(ArchiCAD.Json.Converters.Ref<Material>), "attributeId")]
    public Database.Ref<Material>? CutSurface { get; init; }

    /// <summary>
    /// Required.Always makes the key mandatory and non-null, so a missing pen index fails
    /// deserialization; the byte type limits it to 0–255.
    /// </summary>
    [JsonProperty(PropertyName = "cutFillPenIndex", Required = Required.Always)]
    public byte CutFillPenIndex { get; init; }

    [JsonProperty(PropertyName = "id", Required = Required.Always)]
    public string? NameId { get; init; }

    [JsonProperty(PropertyName = "connectionPriority", Required = Required.Always)]
    public int ConnectionPriority { get; init; }

    /// <summary>
    /// Declared with new, so it replaces the inherited member only where the static type is
    /// BuildingMaterial.
    /// </summary>
    public new Version Version => new Version(1, 0, 0);
}
