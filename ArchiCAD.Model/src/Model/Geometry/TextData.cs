using System.Numerics;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Geometry;

/// <summary>
/// Describes a text
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public sealed class TextData
{
    /// <summary>
    /// A combined integer value that provides optional visual styling of the text, as a sum of the following values:
    /// <ul>
    ///   <li>0  = Plain</li>
    ///   <li>1  = Boldface</li>
    ///   <li>2  = Italic</li>
    ///   <li>4  = Underlined</li>
    ///   <li>8  = Outlined</li>
    ///   <li>16 = Shadowed</li>
    /// </ul>
    /// </summary>
    [JsonProperty(PropertyName = "Bits")]
    public int FaceBits { get; init; }

    /// <summary>
    /// Flags whether the text is always readable on screen
    /// </summary>
    [JsonProperty(PropertyName = "AlwaysReadable")]
    public bool AlwaysReadable { get; init; }

    /// <summary>
    /// The name of the app-based text style
    /// </summary>
    [JsonProperty(PropertyName = "Name")]
    public string? Name { get; init; }

    /// <summary>
    /// The location of the <see cref="ArchiCAD.Model.Geometry.TextData">TextData</see>
    /// </summary>
    [JsonProperty(PropertyName = "Position")]
    [JsonConverter(typeof(Vector3Converter))]
    public Vector3 Position { get; init; }

    /// <summary>
    /// The size of the font (expressed in points)
    /// </summary>
    [JsonProperty(PropertyName = "Size")]
    public double Size { get; init; }

    /// <summary>
    /// The angle of the text (expressed in radians)
    /// </summary>
    [JsonProperty(PropertyName = "Angle")]
    public double RotationAngle { get; init; }

    /// <summary>
    /// The content of the <see cref="ArchiCAD.Model.Geometry.TextData">TextData</see>
    /// </summary>
    [JsonProperty(PropertyName = "Text")]
    public string? Content { get; init; }
}
