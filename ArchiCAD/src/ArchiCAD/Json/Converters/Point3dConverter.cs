/*
 * Converts Rhino Point3d values to and from a JSON object with X, Y and Z number properties.
 * WriteJson and ReadJson use the same key names, so a written point reads back with the same
 * coordinates.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rhino.Geometry;

namespace ArchiCAD.Json.Converters
{
	public class Point3dConverter : JsonConverter
	{
		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			Point3d point = (Point3d)value;

			JObject jsonObject = new JObject();
			jsonObject.Add(new JProperty("X", point.X));
			jsonObject.Add(new JProperty("Y", point.Y));
			jsonObject.Add(new JProperty("Z", point.Z));

			jsonObject.WriteTo(writer);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// Property lookup is case-sensitive, so the keys must be exactly X, Y and Z, as
			// WriteJson emits them.
			JObject jsonObject = JObject.Load(reader);
			return new Point3d
			{
				X = jsonObject.Value<double>("X"),
				Y = jsonObject.Value<double>("Y"),
				Z = jsonObject.Value<double>("Z")
			};
		}

		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(Point3d);
		}
	}
}
