using System.Numerics;
using System.Collections.Generic;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a 3D model
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class MeshData
{
    /// <summary>
    /// Describes a surface inside a <see cref="ArchiCAD.Model.Geometry.MeshData">MeshData</see>
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class Polygon
    {
        /// <summary>
        /// The indexes of the polygon vertices
        /// </summary>
        [JsonProperty(PropertyName = "Indexes")]
        public List<int> Indexes { get; private set; } = null!;

        /// <summary>
        /// The normal vectors of the polygon
        /// </summary>
        [JsonProperty(PropertyName = "Normals", ItemConverterType = typeof(Vector3Converter))]
        public List<Vector3> Normals { get; private set; } = null!;

        /// <summary>
        /// The index of the polygon material
        /// </summary>
        [JsonProperty(PropertyName = "Material")]
        public int Material { get; private set; }

        /// <summary>
        /// The shading type of the polygon
        /// </summary>
        [JsonProperty(PropertyName = "SurfaceType")]
        public int SurfaceType { get; private set; }
    }

    /// <summary>
    /// The materials that are used by the polygons in <see cref="Polygons">Polygons</see>
    /// </summary>
    [JsonProperty(PropertyName = "Materials")]
    public List<MaterialData> Materials { get; init; } = null!;

    /// <summary>
    /// Points that are used in <see cref="Polygons">Polygons</see>
    /// </summary>
    [JsonProperty(PropertyName = "Points", ItemConverterType = typeof(Vector3Converter))]
    public List<Vector3> Points { get; init; } = null!;

    /// <summary>
    /// The polygons of the <see cref="ArchiCAD.Model.Geometry.MeshData">MeshData</see>
    /// </summary>
    [JsonProperty(PropertyName = "Polygons")]
    public List<Polygon> Polygons { get; init; } = null!;
}
