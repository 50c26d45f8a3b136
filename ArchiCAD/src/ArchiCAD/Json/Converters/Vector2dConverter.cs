/*
 * Converts Rhino Vector2d values to and from a JSON object holding X and Y. Both directions use
 * the same key names, so a written vector reads back unchanged.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace ArchiCAD.Json.Converters
{
	public class Vector2dConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			Vector2d vector = (Vector2d)value;

			JObject jsonObject = new JObject();

			jsonObject.Add(new JProperty("X", vector.X));
			jsonObject.Add(new JProperty("Y", vector.Y));

			jsonObject.WriteTo(writer);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);
			return new Vector2d
			{
				X = jsonObject.Value<double>("X"),
				Y = jsonObject.Value<double>("Y")
			};
		}

		public override bool CanConvert(Type objectType)
		{
			// Matches only Vector2d exactly; Vector3d is handled by its own converter.
			return objectType == typeof(Vector2d);
		}
	}
}
