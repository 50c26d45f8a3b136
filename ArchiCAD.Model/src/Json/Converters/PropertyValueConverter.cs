/*
 * Serializes a PropertyValue as {"value": ..., "type": ...} and reads it back, with the type
 * deciding how the value is parsed. WriteJson picks the JSON shape from the runtime value, while
 * ReadJson maps each PropertyDefinitionType to one CLR type through the ReadValue helpers.
 * MultiEnum values travel as an array of {"enumValueId": ...} objects in both directions.
 */
using System;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ArchiCAD.Model;

namespace ArchiCAD.Json.Converters
{
    public class PropertyValueConverter : JsonConverter<PropertyValue>
    {
        public override void WriteJson(JsonWriter writer, PropertyValue value, JsonSerializer serializer)
        {
            JObject jObject = new JObject();
            // There are three shapes. MultiEnum wraps each element, so [a, b] becomes
            // [{"enumValueId": a}, {"enumValueId": b}]. Any other generic runtime type, such as
            // List<string>, becomes a plain array. Everything else becomes a single token.
            jObject.Add(
                Json.FieldNameProvider.PropertyValue.Value,
                value.Type == PropertyDefinitionType.MultiEnum
                    ? new JArray(((System.Collections.IEnumerable)value.Value).Cast<object>().Select(e => new JObject(new JProperty(Json.FieldNameProvider.PropertyValue.EnumValueId, JToken.FromObject(e)))))
                    : value.Value.GetType().IsGenericType ? JArray.FromObject(value.Value) : JToken.FromObject(value.Value)
            );
            // The enum's StringEnumConverter attribute makes the type appear as a name such as
            // "Length".
            jObject.Add(
                Json.FieldNameProvider.PropertyValue.Type,
                JToken.FromObject(value.Type)
            );

            jObject.WriteTo(writer);
        }

        public override PropertyValue ReadJson(JsonReader reader, Type objectType, PropertyValue existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);

            // The type is read first because it selects the value's parser; the literal "type"
            // equals FieldNameProvider.PropertyValue.Type.
            PropertyDefinitionType type = jObject["type"].ToObject<PropertyDefinitionType>(serializer);

            return new PropertyValue(
                ReadValue(jObject, type),
                type
            );
        }

        private object ReadValue(JObject jObject, PropertyDefinitionType type)
        {
            var jToken = jObject.GetValue(Json.FieldNameProvider.PropertyValue.Value);
            // A missing value field gives a PropertyValue with a null value but a valid type.
            if(jToken == null)
            {
                return null;
            }

            switch(type)
            {
                // All five numeric kinds share double; for example, {"type":"Length","value":2.5}
                // yields 2.5 as a double.
                case PropertyDefinitionType.Number:
                case PropertyDefinitionType.Length:
                case PropertyDefinitionType.Area:
                case PropertyDefinitionType.Volume:
                case PropertyDefinitionType.Angle:
                    return ReadValue<double>(jToken);
                case PropertyDefinitionType.Integer:
                    return ReadValue<int>(jToken);
                case PropertyDefinitionType.String:
                    return ReadValue<string>(jToken);
                case PropertyDefinitionType.Boolean:
                    return ReadValue<bool>(jToken);
                case PropertyDefinitionType.SingleEnum:
                    return ReadValue<EnumValueId>(jToken);
                case PropertyDefinitionType.MultiEnum:
                    return ReadEnumValues(jToken);
                case PropertyDefinitionType.StringList:
                    return ReadValue<System.Collections.Generic.List<string>>(jToken);
            }

            // Reached only for a type value outside the enum's named members.
            throw new NotSupportedException();
        }

        private TValue ReadValue<TValue>(JToken jToken)
        {
            return jToken.ToObject<TValue>();
        }


        private object ReadEnumValues(JToken jToken)
        {
            // Each array child must be an object whose enumValueId field is converted; the result
            // is a List<EnumValueId>.
            return jToken
                .Children()
                .Select((jObj) => ReadValue<EnumValueId>(jObj[Json.FieldNameProvider.PropertyValue.EnumValueId]))
                .ToList();
        }
    }
}
