/*
 * Reads a line-type item from a JSON object that holds either a lineItem or a dashItem property.
 * The inner object is deserialized into LineItem or DashItem with the caller's serializer. Writing
 * is not supported.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using static ArchiCAD.Model.Attributes.LineType;

namespace ArchiCAD.Json.Converters
{
    public class LineItemsConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject jObject = JObject.Load(reader);

            JObject lineItemJObject = jObject.Value<JObject>("lineItem");
            if(lineItemJObject != null) {
                return serializer.Deserialize<LineItem>(lineItemJObject.CreateReader());
            }

            // lineItem is checked first, so an object carrying both yields a LineItem, and one
            // carrying neither yields null.
            JObject dashItemJObject = jObject.Value<JObject>("dashItem");
            if(dashItemJObject != null) {
                return serializer.Deserialize<DashItem>(dashItemJObject.CreateReader());
            }

            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(ILineItem);
        }
    }
}
