/*
 * Converts database references. Ref<T> writes a reference as just its ObjectId. It reads one back
 * by taking an ObjectId either from the whole JSON object or from the field named at construction.
 * The non-generic Ref throws NotSupportedException from every member.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ArchiCAD.Model.Database;

namespace ArchiCAD.Json.Converters
{
    public class Ref : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }


    public class Ref<T> : JsonConverter<Model.Database.Ref<T>> where T : class, IObject
    {
        private string FieldName { get; }

        /// <summary>
        /// Without a field name, the whole JSON object is treated as the ObjectId.
        /// </summary>
        public Ref() : this(null) { }
        
        public Ref(string fieldName)
        {
            FieldName = fieldName;
        }

        public override void WriteJson(JsonWriter writer, Model.Database.Ref<T> value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value.Id);
        }

        public override Model.Database.Ref<T> ReadJson(JsonReader reader, Type objectType, Model.Database.Ref<T> existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            try {
                JToken jToken = JObject.Load(reader);
                jToken = string.IsNullOrEmpty(FieldName) ? jToken : jToken[FieldName];

                // The reference is built from the id alone, with null as its second argument; any
                // failure while loading or converting returns null.
                return new Model.Database.Ref<T>(jToken.ToObject<Model.ObjectId>(), null);
            } catch(Exception) {}

            return null;
        }
    }
}
