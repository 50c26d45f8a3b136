/*
 * Holds the two corner points of a box; Vector3Converter reads and writes each point.
 */
using System.Numerics;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a box by its two endpoints
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class BoxData
{
    /// <summary>
    /// Neither key is required, so a point missing from the JSON keeps the zero vector.
    /// </summary>
    [JsonProperty(PropertyName = "P1")]
    [JsonConverter(typeof(Vector3Converter))]
    public Vector3 P1 { get; init; }

    [JsonProperty(PropertyName = "P2")]
    [JsonConverter(typeof(Vector3Converter))]
    public Vector3 P2 { get; init; }
}
