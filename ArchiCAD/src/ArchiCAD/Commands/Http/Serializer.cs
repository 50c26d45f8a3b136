/*
 * Wraps a Json.NET serializer set up with caller-supplied converters, and converts values to and
 * from HTTP content as compact UTF-8 JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace ArchiCAD.Commands.Http
{
    public sealed class Serializer
    {
        private JsonSerializer JsonSerializer { get; } = new JsonSerializer();

        public Serializer(IEnumerable<JsonConverter> converters)
        {
            // A null converter list is accepted, and the serializer then keeps only its default
            // converters.
            if (converters == null) return;

            foreach (var converter in converters)
            {
                JsonSerializer.Converters.Add(converter);
            }
        }

        public HttpContent Serialize<T>(T value)
        {
            if (value is null)
            {
                throw new ArgumentNullException();
            }

            var memoryStream = new MemoryStream(1024);
            // The UTF-8 encoding writes no byte order mark. leaveOpen true keeps the MemoryStream
            // usable after the writer is disposed, because the returned content reads from that
            // stream.
            using (var textWriter = new StreamWriter(memoryStream, new UTF8Encoding(false), 1024, true))
            using (JsonWriter writer = new JsonTextWriter(textWriter) { Formatting = Formatting.None })
            {
                JsonSerializer.Serialize(writer, value);
                writer.Flush();
            }

            // The stream is rewound so that StreamContent sends the JSON from the first byte, not
            // from the end of what was written.
            memoryStream.Position = 0;
            return new StreamContent(memoryStream);
        }

        public T Deserialize<T>(HttpContent content)
        {
            _ = content.ReadAsStringAsync().Result;

            using (var textReader = new StreamReader(content.ReadAsStreamAsync().Result))
            using (JsonReader jsonReader = new JsonTextReader(textReader))
            {
                return JsonSerializer.Deserialize<T>(jsonReader);
            }
        }
    }
}
