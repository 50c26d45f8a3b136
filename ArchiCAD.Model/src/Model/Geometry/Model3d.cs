/*
 * Groups the geometry returned for a model: a list of mesh bodies plus one curve, one spline, one
 * box and one text part, with JSON handled by Model3DConverter.
 */
using System.Numerics;
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

[JsonObject(MemberSerialization.OptIn)]
[JsonConverter(typeof(Model3DConverter))]
public sealed class Model3D
{
    /// <summary>
    /// Every part starts as null and stays null unless the converter or an initializer sets it, so
    /// callers should check each part before using it.
    /// </summary>
    [JsonProperty(PropertyName = "Bodies")]
    public List<MeshData> Bodies { get; init; } = null!;

    [JsonProperty(PropertyName = "Curve")]
    public CurveData Curve { get; init; } = null!;

    [JsonProperty(PropertyName = "Spline")]
    public SplineData Spline { get; init; } = null!;

    [JsonProperty(PropertyName = "Box")]
    public BoxData Box { get; init; } = null!;

    [JsonProperty(PropertyName = "Text")]
    public TextData Text { get; init; } = null!;
}
