using System.Drawing;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a material (3D appearance) of a surface
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class MaterialData
{
    /// <summary>
    /// The color of the emissions
    /// </summary>
    [JsonProperty(PropertyName = "EmissionColor")]
    [JsonConverter(typeof(ArchiCAD.Json.Converters.ColorConverter))]
    public Color EmissionColor { get; init; }

    /// <summary>
    /// The specular color of the surface
    /// </summary>
    [JsonProperty(PropertyName = "SpecularColor")]
    [JsonConverter(typeof(ArchiCAD.Json.Converters.ColorConverter))]
    public Color SpecularColor { get; init; }

    /// <summary>
    /// The diffuse color of the surface
    /// </summary>
    [JsonProperty(PropertyName = "SurfaceColor")]
    [JsonConverter(typeof(ArchiCAD.Json.Converters.ColorConverter))]
    public Color SurfaceColor { get; init; }

    /// <summary>
    /// The shininess of the material (0-1 range)
    /// </summary>
    [JsonProperty(PropertyName = "Shine")]
    public double Shine { get; init; }

    /// <summary>
    /// The transparency of the material (0-1 range, 1 is totally transparent)
    /// </summary>
    [JsonProperty(PropertyName = "Transparency")]
    public double Transparency { get; init; }

    /// <summary>
    /// The reflectivity of the material (0-1 range)
    /// </summary>
    [JsonProperty(PropertyName = "SpecularReflection")]
    public double SpecularReflection { get; init; }
}
