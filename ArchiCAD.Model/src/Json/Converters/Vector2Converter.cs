/*
 * Converts System.Numerics.Vector2 to and from {"x": ..., "y": ...}, reading properties token by
 * token rather than through the serializer.
 */
using System;

using Newtonsoft.Json;

using System.Numerics;

namespace ArchiCAD.Json.Converters
{
    public class Vector2Converter : JsonConverter<Vector2>
    {
        public override Vector2 ReadJson(JsonReader reader, Type objectType, Vector2 existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            Vector2 vec = new Vector2();

            // Each pass lands on a property name, and ReadAsDouble consumes its value, so the next
            // Read reaches the following name or the closing brace. Order is free, and a missing
            // axis stays 0.
            while (reader.Read() && reader.TokenType != JsonToken.EndObject)
            {
                switch(reader.Value.ToString())
                {
                    case "x":
                        // Narrowed from double to float; for example, 0.1 is stored as the nearest
                        // float.
                        vec.X = (float) reader.ReadAsDouble().Value;
                        break;
                    case "y":
                        vec.Y = (float) reader.ReadAsDouble().Value;
                        break;
                }
            }

            return vec;
        }

        public override void WriteJson(JsonWriter writer, Vector2 value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("x");
            writer.WriteValue(value.X);
            writer.WritePropertyName("y");
            writer.WriteValue(value.Y);
            writer.WriteEndObject();
        }
    }
}
