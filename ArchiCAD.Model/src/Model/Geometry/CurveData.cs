using System.Numerics;
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a wired curve
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class CurveData
{
    /// <summary>
    /// Describes a sub-curve inside a <see cref="ArchiCAD.Model.Geometry.CurveData">CurveData</see>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class SegmentData
    {
        /// <summary>
        /// The index of the first point of a sub-curve
        /// </summary>
        [JsonProperty(PropertyName = "BIdx")]
        public int BegIdx { get; init; }

        /// <summary>
        /// The index of the second point of a sub-curve
        /// </summary>
        [JsonProperty(PropertyName = "EIdx")]
        public int EndIdx { get; init; }

        /// <summary>
        /// The direction of the sub-curve if it is a line, <c>null</c> otherwise
        /// </summary>
        [JsonProperty(PropertyName = "Tan")]
        [JsonConverter(typeof(Vector3Converter))]
        public Vector3? Tangent { get; init; }
    }

    /// <summary>
    /// Points of the curve
    /// </summary>
    [JsonProperty(PropertyName = "Points", ItemConverterType = typeof(Vector3Converter))]
    public List<Vector3> Points { get; init; } = new List<Vector3>();

    /// <summary>
    /// Sub-curves
    /// </summary>
    [JsonProperty(PropertyName = "SubCurves")]
    public List<SegmentData> Segments { get; init; } = new List<SegmentData>();
}
