/*
 * Property data kinds, serialized by name. PropertyValueConverter maps the numeric kinds to
 * double, Integer to int, and MultiEnum to a list of EnumValueId.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ArchiCAD.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum PropertyDefinitionType
    {
        Number,
        Integer,
        String,
        Boolean,
        Length,
        Area,
        Volume,
        Angle,
        SingleEnum,
        MultiEnum,
        StringList
    }
}
