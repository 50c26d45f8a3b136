using System.Numerics;
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a spline
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class SplineData
{
    /// <summary>
    /// The degree of the spline
    /// </summary>
    [JsonProperty(PropertyName = "Degree")]
    public int Degree { get; init; }

    /// <summary>
    /// The order of the spline
    /// </summary>
    [JsonProperty(PropertyName = "Order")]
    public int Order { get; init; }

    /// <summary>
    /// The points of the <see cref="ArchiCAD.Model.Geometry.SplineData">SplineData</see>
    /// </summary>
    [JsonProperty(PropertyName = "Points", ItemConverterType = typeof(Vector3Converter))]
    public List<Vector3> Points { get; init; } = new List<Vector3>();

    /// <summary>
    /// The knots of the <see cref="ArchiCAD.Model.Geometry.SplineData">SplineData</see>
    /// </summary>
    [JsonProperty(PropertyName = "Knots")]
    public List<double> Knots { get; init; } = new List<double>();
}
