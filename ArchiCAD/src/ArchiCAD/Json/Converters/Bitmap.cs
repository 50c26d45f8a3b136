/*
 * Reads an Eto.Drawing.Bitmap from JSON by base64-decoding the string at image.content. Any
 * failure on that path returns null instead of throwing, and writing is not supported.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
	public class Bitmap : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Eto.Drawing.Bitmap);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jObject = JToken.Load(reader) as JObject;

			try
			{
				// A token that is not an object, a missing image or content key, or invalid base64
				// all throw here and end in the catch below.
				byte[] bytes = Convert.FromBase64String(jObject["image"].Value<string>("content"));
				using (MemoryStream stream = new MemoryStream(bytes))
					return new Eto.Drawing.Bitmap(stream);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
