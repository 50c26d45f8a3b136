/*
 * Reads a Model3D by populating a freshly created instance from the JSON with the caller's
 * serializer. Any existing value passed in is ignored, and Model3D's own members decide which
 * properties are read.
 */
using Newtonsoft.Json;

using ArchiCAD.Model.Geometry;

namespace ArchiCAD.Json.Converters
{
    public class Model3DConverter : JsonConverter<Model3D>
    {
        public override Model3D ReadJson(JsonReader reader, System.Type objectType, Model3D existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            Model3D model = new Model3D();
            serializer.Populate(reader, model);
            return model;
        }

        public override void WriteJson(JsonWriter writer, Model3D value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WriteEndObject();
        }
    }
}
