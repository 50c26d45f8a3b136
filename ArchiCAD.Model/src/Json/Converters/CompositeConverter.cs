/*
 * Generic converter that wraps a T value in a one-property JSON object whose name is fixed at
 * construction. For example, a converter built with "group" writes {"group": ...}. On reading, it
 * unwraps that property, and both directions use the caller's serializer.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
    public class CompositeConverter<T> : JsonConverter
    {
        public string FieldName { get; }

        public CompositeConverter(string fieldName)
        {
            FieldName = fieldName;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            JObject jObject = new JObject();
            jObject.Add(new JProperty(FieldName, JToken.FromObject(value, serializer)));
            jObject.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);

            try {
                // A missing field makes the indexer return null, so the exception that follows is
                // caught and null is returned.
                return jObject[FieldName].ToObject<T>(serializer);
            } catch(Exception) {}

            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            // Exact type match only, so types derived from T are not handled.
            return objectType == typeof(T);
        }
    }
}
