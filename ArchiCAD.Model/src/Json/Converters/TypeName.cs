/*
 * Reads a JSON string naming a command object type and resolves it through ObjectTypeDatabase,
 * e.g. "Layer" yields typeof(Layer).
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
    public class TypeName:
        JsonConverter<Type>
    {
        public override Type ReadJson(JsonReader reader, Type objectType, Type existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);

            // An unknown name gives null from the lookup, and a token that cannot become a string
            // throws here and also ends as null.
            try
            {
                return Metadata.ObjectTypeDatabase.QueryByName(token.ToObject<string>());
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override void WriteJson(JsonWriter writer, Type value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
