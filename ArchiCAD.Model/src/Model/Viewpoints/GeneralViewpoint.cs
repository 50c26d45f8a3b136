/*
 * Base class for navigator items, each with a name prefix, a name and a navigator id. Identity
 * rests on the id, because equality and hashing compare only Id, while sorting and display use the
 * prefix and the name.
 */
using System;
using System.ComponentModel;
using ArchiCAD.Json;
using ArchiCAD.Json.Converters;
using ArchiCAD.Metadata;
using ArchiCAD.Model.Database;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Viewpoints;

[JsonObject(MemberSerialization.OptIn)]
[TypeInformation("GeneralViewpoint_Name", "GeneralViewpoint_Description")]
[ArchiCAD.Metadata.Serializable("AC_NavItemData")]
public abstract class GeneralViewpoint : IObject, IComparable, IEquatable<GeneralViewpoint?>
{
    [JsonProperty(PropertyName = "prefix", Required = Required.Always)]
    public string? NamePrefix { get; init; }

    [JsonProperty(PropertyName = "name", Required = Required.Always)]
    public string? Name { get; init; }

    [JsonProperty(PropertyName = "navigatorItemId", Required = Required.Always)]
    public ObjectId? Id { get; init; }

    public Version Version => new Version(1, 0, 0);

    protected GeneralViewpoint() {}

    /// <summary>
    /// Sorts by ordinal comparison of the prefixes; any argument that is not a viewpoint compares
    /// as equal and gives 0.
    /// </summary>
    public virtual int CompareTo(object? other) =>
        (other is GeneralViewpoint otherViewpoint) ?
            string.CompareOrdinal(NamePrefix, otherViewpoint.NamePrefix) :
            0;

    /// <summary>
    /// Id must be set before the object is hashed, because a null Id throws here.
    /// </summary>
    public override int GetHashCode() => Id!.GetHashCode();

    public bool Equals(GeneralViewpoint? other) => !ReferenceEquals(null, other) && (ReferenceEquals(this, other) || Id == other.Id);

    public override bool Equals(object? obj) => (obj is GeneralViewpoint other) && Equals(other);

    /// <summary>
    /// Joins prefix and name with one space and drops whichever is blank: prefix "A" with name
    /// "Plan" gives "A Plan", and an empty prefix gives "Plan".
    /// </summary>
    public override string ToString() =>
        string.IsNullOrWhiteSpace(NamePrefix) ?
            Name! :
            string.IsNullOrWhiteSpace(Name) ?
                NamePrefix :
                $"{NamePrefix} {Name}";
}
