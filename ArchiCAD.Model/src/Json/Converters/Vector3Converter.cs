/*
 * Converts System.Numerics.Vector3 to and from {"x": ..., "y": ..., "z": ...}, using the same
 * token-by-token reading as Vector2Converter.
 */
using System;

using Newtonsoft.Json;

using System.Numerics;

namespace ArchiCAD.Json.Converters
{
    public class Vector3Converter : JsonConverter<Vector3>
    {
        public override Vector3 ReadJson(JsonReader reader, Type objectType, Vector3 existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            Vector3 vec = new Vector3();

            // Stops at the object's EndObject. Each pass reads a property name, and ReadAsDouble
            // consumes its value. For example, {"z":3,"x":1} gives (1, 0, 3), since order is free
            // and an absent axis stays 0.
            while (reader.Read() && reader.TokenType != JsonToken.EndObject)
            {
                switch(reader.Value.ToString())
                {
                    case "x":
                        // Values are cast from double to float, so precision beyond float is lost.
                        vec.X = (float) reader.ReadAsDouble().Value;
                        break;
                    case "y":
                        vec.Y = (float) reader.ReadAsDouble().Value;
                        break;
                    case "z":
                        vec.Z = (float) reader.ReadAsDouble().Value;
                        break;
                }
            }

            return vec;
        }

        public override void WriteJson(JsonWriter writer, Vector3 value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("x");
            writer.WriteValue(value.X);
            writer.WritePropertyName("y");
            writer.WriteValue(value.Y);
            writer.WritePropertyName("z");
            writer.WriteValue(value.Z);
            writer.WriteEndObject();
        }
    }
}
