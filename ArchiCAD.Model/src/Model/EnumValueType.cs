/*
 * Enum value kinds, written as names such as "DisplayValue" through StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ArchiCAD.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EnumValueType
    {
        NonLocalizedValue,
        DisplayValue
    }
}
