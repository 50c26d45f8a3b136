/*
 * Json.NET base converter that lets a subclass's Create pick an empty concrete instance and then
 * fills it from the same JSON. It only reads.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Commands
{
    public abstract partial class JsonCreationConverter<T> : JsonConverter
    {
        protected JsonCreationConverter()
        {
        }

        public override bool CanRead => true;

        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// The JObject indexer returns C# null only for an absent key, so a property set to JSON
        /// null still counts as existing.
        /// </summary>
        public bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            T target = default;
            // The current token must be a JSON object, or JObject.Load throws. Any exception from
            // loading, Create or Populate is swallowed: the result is default when Create had not
            // yet returned, or the target, possibly only partly populated, when Populate threw.
            try
            {
                var jObject = JObject.Load(reader);

                target = Create(objectType, jObject);
                if (target != null)
                {
                    serializer.Populate(jObject.CreateReader(), target);
                }

                return target;

            }
            catch (Exception)
            {
            }
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
