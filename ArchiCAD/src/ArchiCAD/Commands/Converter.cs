/*
 * Newtonsoft.Json converters that build concrete classes from JSON objects, choosing each class by
 * an integer type code, plus one that maps bitmaps to and from Base64 PNG text.
 * JsonCreationConverter loads each object into a JObject and asks the subclass's Create for an
 * empty instance of the right class. The serializer then fills that instance's members from the
 * same JObject. ElemConverter, EventConverter and CurveConverter read the "Type" field to pick the
 * class, and shell elements also read "SubType". The creation converters report CanWrite false, so
 * Json.NET writes these types with its default handling.
 */
using ArchiCAD.Base;
using ArchiCAD.Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;

namespace ArchiCAD.Commands
{
    using IO = System.IO;

    /// <summary>
    /// Creates a concrete instance of an object using the Create method.
    /// </summary>
    /// <typeparam name="T">The object type</typeparam>
    public abstract class JsonCreationConverter<T> : JsonConverter
    {
        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        /// <summary>
        /// This matches T and every type assignable to it, so a converter registered for an
        /// interface also handles members declared as any implementing class.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// A key that is present with a JSON null value still counts as existing, because the
        /// indexer then returns a null-typed token rather than null.
        /// </summary>
        public bool FieldExists(string fieldName, JObject jObject)
        {
            return jObject[fieldName] != null;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // default(T) is null for the interface types used by the subclasses here, so ReadJson
            // returns null whenever Create returns null or throws.
            T target = default(T);
            // Any exception from loading, from Create or from Populate is caught and dropped. The
            // caller then gets null if Create never returned, or the instance as far as Populate
            // got. For example, an unknown element code makes Create throw
            // ArgumentOutOfRangeException, and the value is left null.
            try
            {
                // Load JObject from stream
                var jObject = JObject.Load(reader);

                // Create target object based on JObject
                target = Create(objectType, jObject);

                // Populate the object properties
                if (target != null)
                    serializer.Populate(jObject.CreateReader(), target);
            }
            catch (Exception)
            {
            }

            return target;
        }

        /// <summary>
        /// Create an instance of objectType, based properties in the JSON object
        /// </summary>
        /// <param name="objectType">type of object expected</param>
        /// <param name="jObject">contents of JSON object that will be deserialized</param>
        protected abstract T Create(Type objectType, JObject jObject);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException(); // won't be called because CanWrite returns false
        }
    }

    public class ElemConverter : JsonCreationConverter<IAC_Elem>
    {
        AC_Shell_Type GetElemShellType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) && jObject[fieldName].Type == JTokenType.Integer)
                return (AC_Shell_Type)jObject[fieldName].Value<int>();
            return AC_Shell_Type.None;
        }

        /// <summary>
        /// This is the same rule as the shell reader: only an integer token is cast, so a missing
        /// key, or a code sent as a string such as "3", is treated as None. The cast does not check
        /// that the number is a defined member, so an unknown number reaches the default branch of
        /// Create.
        /// </summary>
        AC_Elem_Type GetElemType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) && jObject[fieldName].Type == JTokenType.Integer)
                return (AC_Elem_Type)jObject[fieldName].Value<int>();
            return AC_Elem_Type.None;
        }

        protected override IAC_Elem Create(Type objectType, JObject jObject)
        {
            // None returns null, which makes ReadJson skip Populate and hand back null.
            switch (GetElemType("Type", jObject))
            {
                case AC_Elem_Type.None: return null;
                case AC_Elem_Type.Wall: return new AC_Wall();
                case AC_Elem_Type.Column: return new AC_Column();
                case AC_Elem_Type.Beam: return new AC_Beam();
                case AC_Elem_Type.Window: return new AC_Window();
                case AC_Elem_Type.Door: return new AC_Door();
                case AC_Elem_Type.Object: return new AC_Object();
                case AC_Elem_Type.Slab: return new AC_Slab();
                case AC_Elem_Type.Zone: return new AC_Zone();
                case AC_Elem_Type.Roof: return new AC_Roof();
                case AC_Elem_Type.Mesh: return new AC_Mesh();
                case AC_Elem_Type.Hatch: return new AC_Hatch();
                case AC_Elem_Type.Hotlink: return new AC_Hotlink();

                // Line, Polyline, Arc and Circle all become AC_Polyline, so callers cannot tell
                // these four kinds apart by their runtime type.
                case AC_Elem_Type.Line:
                case AC_Elem_Type.Polyline:
                case AC_Elem_Type.Arc:
                case AC_Elem_Type.Circle: return new AC_Polyline();

                case AC_Elem_Type.Morph: return new AC_Morph();
                case AC_Elem_Type.Spline: return new AC_Spline();
                case AC_Elem_Type.CurtainWall: return new AC_CurtainWall();
                case AC_Elem_Type.CurtainWall_Scheme: return new AC_CurtainWall_Scheme();
                case AC_Elem_Type.CurtainWall_Frame: return new AC_CurtainWall_Frame();
                case AC_Elem_Type.CurtainWall_Panel: return new AC_CurtainWall_Panel();
                // Shells need a second code. SubType picks the extruded, revolved or ruled class,
                // a missing or non-integer SubType yields null, and an unknown number throws.
                case AC_Elem_Type.Shell:
                    switch (GetElemShellType("SubType", jObject))
                    {
                        case AC_Shell_Type.None: return null;
                        case AC_Shell_Type.Extruded: return new AC_Shell_Extruded();
                        case AC_Shell_Type.Revolved: return new AC_Shell_Revolved();
                        case AC_Shell_Type.Ruled: return new AC_Shell_Ruled();
                        default: throw new ArgumentOutOfRangeException();
                    }
                case AC_Elem_Type.Text: return new AC_Text();
                default: throw new ArgumentOutOfRangeException();
            }
        }
    }

    public class EventConverter : JsonCreationConverter<IEvent>
    {
        /// <summary>
        /// Unlike the element reader, a missing or non-integer Type throws NotSupportedException
        /// here. ReadJson swallows that exception and leaves the event null.
        /// </summary>
        AC_Event_Type GetEventType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) && jObject[fieldName].Type == JTokenType.Integer)
                return (AC_Event_Type)jObject[fieldName].Value<int>();
            throw new System.NotSupportedException();
        }

        protected override IEvent Create(Type objectType, JObject jObject)
        {
            // Without a Type key the event cannot be identified, and InvalidCastException is
            // thrown below. ReadJson catches that exception as well.
            if (FieldExists("Type", jObject))
            {
                AC_Event_Type type = GetEventType("Type", jObject);
                switch (type)
                {
                    case AC_Event_Type.NoChanges: return new AC_NoChanges();
                    case AC_Event_Type.SelectRequested: return new AC_Select_Requested();
                    case AC_Event_Type.SyncRequested: return new AC_Sync_Requested();
                    case AC_Event_Type.ElementLockChanged: return new AC_Element_Lock_Changed();
                    case AC_Event_Type.LibraryChanged: return new AC_LibParts_Changed();
                    case AC_Event_Type.AttributesChanged: return new Notification.Attribute();
                    case AC_Event_Type.AttributeFoldersChanged: return new Notification.AttributeFolder();
                    case AC_Event_Type.ViewpointsChanged: return new Notification.Viewpoint();
                    case AC_Event_Type.PropertyDefinitionChanged: return new Notification.PropertyDefinition();
                    case AC_Event_Type.PropertyGroupChanged: return new Notification.PropertyGroup();
                    case AC_Event_Type.PreviewChanged: return new AC_Preview_Changed();
                    case AC_Event_Type.ClassificationItem: return new Notification.ClassificationItem();
                    case AC_Event_Type.ClassificationSystem: return new Notification.ClassificationSystem();
                    case AC_Event_Type.ElementChanged: return new AC_Element_Changed();
                    case AC_Event_Type.ActivePenTableChanged: return new ActivePenTableChanged();
                    default: throw new ArgumentOutOfRangeException();
                }
            }
            throw new System.InvalidCastException("Invalid element");
        }
    }

    public class PictureConverter : JsonConverter
    {
        /// <summary>
        /// Unlike the creation converters, this one both reads and writes, so a Bitmap value
        /// round-trips as a single JSON string.
        /// </summary>
        public override bool CanRead => true;

        public override bool CanWrite => true;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Bitmap);
        }

        /// <summary>
        /// reader.Value is formatted into a string and Base64-decoded. The bytes must be an image
        /// format that Bitmap can load, or the constructor throws, and nothing here catches that
        /// exception.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return new Bitmap(new IO.MemoryStream(Convert.FromBase64String($"{reader.Value}")));
        }
        /// <summary>
        /// Writing always encodes as PNG, whatever format was read, so a JPEG read in is written
        /// back as PNG bytes.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var image = value as Bitmap;
            IO.MemoryStream ms = new IO.MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            var encodedString = Convert.ToBase64String(ms.ToArray());
            writer.WriteValue(encodedString);
        }
    }

    public class CurveConverter : JsonCreationConverter<IAC_Curve>
    {
        AC_Curve_Type GetCurveType(string fieldName, JObject jObject)
        {
            if (FieldExists(fieldName, jObject) && jObject[fieldName].Type == JTokenType.Integer)
                return (AC_Curve_Type)jObject[fieldName].Value<int>();
            return AC_Curve_Type.AC_None;
        }

        /// <summary>
        /// Only Arc and Line are built. A missing Type, a non-integer Type (read as AC_None) and an
        /// explicit AC_None all fall through to InvalidCastException. An unknown number throws
        /// ArgumentOutOfRangeException, and ReadJson turns each of these cases into a null curve.
        /// </summary>
        protected override IAC_Curve Create(Type objectType, JObject jObject)
        {
            if (FieldExists("Type", jObject))
            {
                switch (GetCurveType("Type", jObject))
                {
                    case AC_Curve_Type.AC_None: break;
                    case AC_Curve_Type.AC_Arc: return new AC_Arc();
                    case AC_Curve_Type.AC_Line: return new AC_Line();
                    default: throw new ArgumentOutOfRangeException();
                }
            }
            throw new System.InvalidCastException("Invalid element");
        }
    }
}
