/*
 * Serializes Bitmap values as base64 PNG strings in JSON and rebuilds them on read.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Newtonsoft.Json;

namespace ArchiCAD.Commands
{
    public class PictureConverter : JsonConverter
    {
        public override bool CanRead => true;
        public override bool CanWrite => true;
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Bitmap);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var imgBytes = Convert.FromBase64String(reader.Value.ToString());
            // The stream is left open because a Bitmap created from a stream relies on that stream
            // for the bitmap's lifetime.
            var stream   = new MemoryStream(imgBytes);
            var image    = new Bitmap(stream);
            return image;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var image = (Bitmap) value;
            MemoryStream ms = new MemoryStream();
            // The image is always written as PNG, so a bitmap read from another format comes back
            // PNG-encoded after a round trip.
            image.Save(ms, ImageFormat.Png);
            writer.WriteValue(Convert.ToBase64String(ms.ToArray()));
        }
    }
}
