/*
 * Converts Rhino Vector3d values to and from a JSON object holding X, Y and Z. The layout is the
 * same as the Point3d converter's, so the JSON alone does not tell a point from a vector.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace ArchiCAD.Json.Converters
{
	public class Vector3dConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			Vector3d vector = (Vector3d)value;

			JObject jsonObject = new JObject();
			jsonObject.Add(new JProperty("X", vector.X));
			jsonObject.Add(new JProperty("Y", vector.Y));
			jsonObject.Add(new JProperty("Z", vector.Z));

			jsonObject.WriteTo(writer);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			JObject jsonObject = JObject.Load(reader);
			// Keys are read case-sensitively and must match the names WriteJson emits.
			return new Vector3d
			{
				X = jsonObject.Value<double>("X"),
				Y = jsonObject.Value<double>("Y"),
				Z = jsonObject.Value<double>("Z")
			};
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Vector3d);
		}
	}
}
