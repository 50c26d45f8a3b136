/*
 * Converts an ObjectId to and from JSON wrapped in one named property, such as {"elementId":
 * {...}}. The abstract base does both directions, and each subclass only supplies FieldName from a
 * FieldNameProvider constant, so there is one converter per kind of id. Reading returns null
 * instead of throwing when the named field is absent or its content cannot be converted.
 */
using System;

using Newtonsoft.Json.Linq;

namespace ArchiCAD.Json.Converters
{
    public abstract class CommandObjectId : Newtonsoft.Json.JsonConverter<Model.ObjectId>
    {
        /// <summary>
        /// Wrapping property name used by both ReadJson and WriteJson, which keeps the two
        /// directions symmetric.
        /// </summary>
        public abstract string FieldName { get; }

#region JsonConverter members

        public override Model.ObjectId ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, Model.ObjectId existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // Loads the whole wrapper object, so the reader is moved past it even when null is
            // returned.
            JObject jObject = JObject.Load(reader);

            try {
                if(jObject[FieldName] != null)
                {
                    // The inner object is converted with a default serializer, not the one passed
                    // in, so converters registered on the caller's serializer do not apply here.
                    return jObject[FieldName].ToObject<Model.ObjectId>();
                }
            } catch(Exception) { }

            return null;
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, Model.ObjectId value, Newtonsoft.Json.JsonSerializer serializer)
        {
            JObject jObject = new JObject();
            // Writes {FieldName: value}, again serializing the id with a default serializer rather
            // than the caller's.
            jObject.Add(new JProperty(FieldName, JObject.FromObject(value)));
            jObject.WriteTo(writer);
        }

#endregion
    }


    public class AttributeId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.AttributeId; } }
    }


    public class AttributeFolderId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.AttributeFolderId; } }
    }


    public class ClassificationItemId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.ClassificationItemId; } }
    }


    public class ClassificationSystemId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.ClassificationSystemId; } }
    }


    public class ElementId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.ElementId; } }
    }


    public class PropertyDefinitionId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.PropertyDefinitionId; } }
    }


    public class PropertyGroupId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.PropertyGroupId; } }
    }


    /// <summary>
    /// Here the JSON property is navigatorItemId, not a name built from Viewpoint.
    /// </summary>
    public class ViewpointId : CommandObjectId
    {
        public override string FieldName { get { return Json.FieldNameProvider.ViewpointId; } }
    }
}
