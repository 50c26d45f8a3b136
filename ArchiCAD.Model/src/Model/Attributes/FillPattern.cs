/*
 * Describes a fill attribute as a JSON command object with a raw pattern value, an appearance type
 * and a subtype, queried through the attribute query descriptor.
 */
using System;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Attributes;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(CommandObjectConverter<FillPattern>))]
[TypeInformation("FillPattern_Name", "FillPattern_Description")]
[CommandObject("Fill", "fillAttribute")]
[Queryable("API.GetFillAttributes", typeof(AttributeQueryDescriptor))]
public sealed class FillPattern : GeneralAttribute
{
    /// <summary>
    /// Kept as an unsigned 64-bit value exactly as received; nothing in this class interprets its
    /// bits.
    /// </summary>
    [JsonProperty(PropertyName = "pattern", Required = Required.Always)]
    public ulong Pattern { get; init; }

    [JsonProperty(PropertyName = "appearanceType", Required = Required.Always)]
    public AppearanceType AppearanceType { get; init; }

    [JsonProperty(PropertyName = "subType", Required = Required.Always)]
    public FillSubType SubType { get; init; }

    public new Version Version => new Version(1, 0, 0);
}
