/*
 * Reads a JSON object with fractional red, green and blue channels into an opaque
 * System.Drawing.Color. Json.NET never calls WriteJson here because CanWrite is false.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Color = System.Drawing.Color;

namespace ArchiCAD.Json.Converters
{
    public class ColorConverter:
        JsonConverter<Color>
    {
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, Color value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override Color ReadJson(JsonReader reader, Type objectType, Color existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);

            // Each channel is scaled from 0..1 to 0..255 and rounded by Convert.ToInt32, e.g. 0.5
            // gives 127.5, which rounds to 128.
            int r = Convert.ToInt32(jObject.Value<double>("red") * 255.0);
            int g = Convert.ToInt32(jObject.Value<double>("green") * 255.0);
            int b = Convert.ToInt32(jObject.Value<double>("blue") * 255.0);
            int a = 0xff;

            return Color.FromArgb(a, r, g, b);
        }
    }
}
