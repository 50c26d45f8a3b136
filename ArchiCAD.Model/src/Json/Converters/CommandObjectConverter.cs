/*
 * Reads a JSON object, takes the property named by the ObjectName of T's CommandObjectAttribute,
 * and fills a new T from its value, e.g. a Layer from {"layerAttribute": {...}}.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
    public class CommandObjectConverter<T>:
        JsonConverter<T>
    {
        #region Properties
        
        public string ObjectName => Metadata.AttributeAccessor.Get<Metadata.CommandObjectAttribute>(typeof(T)).ObjectName;

        #endregion

        public override T ReadJson(JsonReader reader, Type objectType, T existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Any failure, such as a missing property, a T without the attribute or a Populate
            // error, is swallowed and yields default(T), which is null for classes.
            try
            {
                JObject jRoot = JObject.Load(reader);
                JToken jObj = jRoot[ObjectName];

                T instance = Activator.CreateInstance<T>();

                serializer.Populate(jObj.CreateReader(), instance);

                return instance;
            }
            catch (Exception)
            {
                // ignore
            }

            return default;
        }

        public override void WriteJson(JsonWriter writer, T value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
