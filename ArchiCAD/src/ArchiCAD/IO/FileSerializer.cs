/*
 * Turns plug-in objects into byte arrays with BinaryFormatter and reads them back, resolving each
 * type name found in the data through a binder that accepts only a fixed set of types. When
 * reading, the binder first checks exact renamed-type mappings, then mappings for generic List
 * names, and then loads the name from a fixed set of assemblies and checks it with IsAllowed.
 * FileSerializer builds one binder and one surrogate selector in static properties, and only
 * Deserialize uses them. Serialize returns null on any failure, while Deserialize rethrows
 * SerializationException, including binder rejections, and returns default(T) for other failures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace ArchiCAD.IO
{
    internal sealed class FileSerializationBinder : SerializationBinder
    {
        /// <summary>
        /// Keys are full type names as stored in the data, and a key must match exactly for its
        /// type to be used.
        /// </summary>
        private Dictionary<string, Type> MappedObjects { get; } = new Dictionary<string, Type>();
        /// <summary>
        /// Keys here are matched as substrings of a List type name, so the key only needs to appear
        /// inside the name's generic argument list.
        /// </summary>
        private Dictionary<string, Type> MappedLists { get; } = new Dictionary<string, Type>();

        // A saved document holds only the plug-in's own types and the system and host types that they keep in their
        // fields (System.Type is written as its UnitySerializationHolder, as the older favourites hold it).
        private static Assembly[] OwnAssemblies { get; } = { typeof(FileSerializationBinder).Assembly, typeof(Model.ObjectId).Assembly };
        /// <summary>
        /// Only these assemblies are offered to Type.GetType in BindToType, so a name from any
        /// other assembly resolves to null and is rejected.
        /// </summary>
        private static Assembly[] Assemblies { get; } = OwnAssemblies.Concat(new[] { typeof(object).Assembly, typeof(System.Drawing.Bitmap).Assembly, typeof(Rhino.Geometry.Vector2d).Assembly }).ToArray();
        /// <summary>
        /// Nullable&lt;&gt; and List&lt;&gt; are open definitions because IsAllowed checks a
        /// constructed generic's definition and each of its arguments separately.
        /// </summary>
        private static Type[] AllowedTypes { get; } = { typeof(object), typeof(string), typeof(Guid), typeof(Version), typeof(Nullable<>), typeof(List<>),
                                                        typeof(System.Drawing.Bitmap), typeof(Rhino.Geometry.Vector2d), typeof(object).Assembly.GetType("System.UnitySerializationHolder") };

        /// <summary>
        /// Mapped names take priority over normal lookup, so a registered old name is never
        /// resolved by its own assembly.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            var objectType = FindObjectType(typeName);
            if (objectType != null) return objectType;
            var listType = FindListType(typeName);
            if (listType != null) return listType;
            // The resolver compares simple assembly names only, so the version, culture and key
            // recorded in the data do not affect the match.
            var type = Type.GetType(typeName + ", " + assemblyName, name => Assemblies.FirstOrDefault(a => a.GetName().Name == name.Name), null, false);
            if (type != null && IsAllowed(type)) return type;
            // Deserialize lets this exception through to its caller instead of turning it into a
            // default value.
            throw new SerializationException("The type " + typeName + " is not one that a saved document holds.");
        }

        private static bool IsAllowed(Type type)
        {
            // For example, List<Model.ObjectId>[] checks the element List<ObjectId>, then List<>
            // in AllowedTypes and ObjectId in an own assembly, so it passes.
            // Dictionary<string,int> fails because Dictionary<,> is not listed.
            if (type.IsArray) return IsAllowed(type.GetElementType());
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
                return IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(IsAllowed);
            // String is listed by name because it is not primitive, and any type from an own
            // assembly passes, enums included.
            return type.IsPrimitive || OwnAssemblies.Contains(type.Assembly) || AllowedTypes.Contains(type);
        }

        public void RegisterObject(string oldName, Type newType)
        {
            // A duplicate name is ignored, so the first registration for a name wins.
            try { MappedObjects.Add(oldName, newType); } catch (ArgumentException) { }
        }

        public void RegisterList(string oldName, Type newType)
        {
            try { MappedLists.Add(oldName, newType); } catch (ArgumentException) { }
        }

        private Type FindObjectType(string typeName)
        {
            if (MappedObjects.ContainsKey(typeName))
                return MappedObjects[typeName];
            return null;
        }

        private Type FindListType(string typeName)
        {
            // Only names beginning with List are considered. For example, a List name whose
            // argument is ArchiCAD.Base.AC_Property_AC21 contains that key and binds to
            // List<Model.ObjectId>.
            if (!typeName.StartsWith("System.Collections.Generic.List")) return null;
            var key = MappedLists.Keys.FirstOrDefault(delegate (string name) { return typeName.Contains(name); });
            if (key != null)
                return MappedLists[key];
            return null;
        }
    }

    internal static class FileSerializer
    {
        /// <summary>
        /// Built once at type initialisation and shared by every Deserialize call.
        /// </summary>
        internal static SerializationBinder Binder { get; } = CreateBinder();
        private static SurrogateSelector SurrogateSelector { get; } = CreateSurrogateSelector();

        private static FileSerializationBinder CreateBinder()
        {
            var binder = new FileSerializationBinder();

            // Each attribute kind is registered under two names, and both read back as a
            // Database.Ref wrapping the attribute type rather than the attribute itself.
            binder.RegisterObject("ArchiCAD.Base.AC_Composite", typeof(Model.Database.Ref<Model.Attributes.Composite>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.Composite", typeof(Model.Database.Ref<Model.Attributes.Composite>));

            binder.RegisterObject("ArchiCAD.Base.AC_BuildingMaterial", typeof(Model.Database.Ref<Model.Attributes.BuildingMaterial>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.BuildingMaterial", typeof(Model.Database.Ref<Model.Attributes.BuildingMaterial>));

            binder.RegisterObject("ArchiCAD.Base.AC_FillPattern", typeof(Model.Database.Ref<Model.Attributes.FillPattern>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.FillPattern", typeof(Model.Database.Ref<Model.Attributes.FillPattern>));

            binder.RegisterObject("ArchiCAD.Base.AC_Layer", typeof(Model.Database.Ref<Model.Attributes.Layer>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.Layer", typeof(Model.Database.Ref<Model.Attributes.Layer>));

            binder.RegisterObject("ArchiCAD.Base.AC_LineType", typeof(Model.Database.Ref<Model.Attributes.LineType>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.LineType", typeof(Model.Database.Ref<Model.Attributes.LineType>));

            binder.RegisterObject("ArchiCAD.Base.AC_Material", typeof(Model.Database.Ref<Model.Attributes.Material>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.Material", typeof(Model.Database.Ref<Model.Attributes.Material>));

            binder.RegisterObject("ArchiCAD.Base.AC_Profile", typeof(Model.Database.Ref<Model.Attributes.Profile>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.Profile", typeof(Model.Database.Ref<Model.Attributes.Profile>));

            binder.RegisterObject("ArchiCAD.Base.AC_ZoneCategory", typeof(Model.Database.Ref<Model.Attributes.ZoneCategory>));
            binder.RegisterObject("ArchiCAD.Model.Attributes.ZoneCategory", typeof(Model.Database.Ref<Model.Attributes.ZoneCategory>));

            // From here on, the old names map directly to concrete types, not to references.
            binder.RegisterObject("ArchiCAD.Base.AC_ProfileParam", typeof(Model.Attributes.ProfileParameter));

            binder.RegisterObject("ArchiCAD.Base.AC_Beam_Settings", typeof(Model.Settings.Beam));
            binder.RegisterObject("ArchiCAD.Base.AC_Column_Settings", typeof(Model.Settings.Column));

            binder.RegisterObject("ArchiCAD.Base.AC_CurtainWall_Frame_Settings", typeof(Model.Settings.CurtainWall_Frame));
            binder.RegisterObject("ArchiCAD.Base.AC_CurtainWall_Panel_Settings", typeof(Model.Settings.CurtainWall_Panel));
            binder.RegisterObject("ArchiCAD.Base.AC_CurtainWall_Scheme_Settings", typeof(Model.Settings.CurtainWall_Scheme));
            binder.RegisterObject("ArchiCAD.Base.AC_CurtainWall_Settings", typeof(Model.Settings.CurtainWall));

            binder.RegisterObject("ArchiCAD.Base.AC_Door_Settings", typeof(Model.Settings.Door));
            binder.RegisterObject("ArchiCAD.Base.AC_Hatch_Settings", typeof(Model.Settings.Hatch));
            binder.RegisterObject("ArchiCAD.Base.AC_Mesh_Settings", typeof(Model.Settings.Mesh));
            binder.RegisterObject("ArchiCAD.Base.AC_Morph_Settings", typeof(Model.Settings.Morph));
            binder.RegisterObject("ArchiCAD.Base.AC_Object_Settings", typeof(Model.Settings.Object));
            binder.RegisterObject("ArchiCAD.Base.AC_Polyline_Settings", typeof(Model.Settings.Polyline));
            binder.RegisterObject("ArchiCAD.Base.AC_Roof_Settings", typeof(Model.Settings.Roof));
            binder.RegisterObject("ArchiCAD.Base.AC_Shell_Extruded_Settings", typeof(Model.Settings.Shell_Extruded));
            binder.RegisterObject("ArchiCAD.Base.AC_Shell_Revolved_Settings", typeof(Model.Settings.Shell_Revolved));
            binder.RegisterObject("ArchiCAD.Base.AC_Shell_Ruled_Settings", typeof(Model.Settings.Shell_Ruled));
            binder.RegisterObject("ArchiCAD.Base.AC_Slab_Settings", typeof(Model.Settings.Slab));
            binder.RegisterObject("ArchiCAD.Base.AC_Spline_Settings", typeof(Model.Settings.Spline));
            binder.RegisterObject("ArchiCAD.Base.AC_Text_Settings", typeof(Model.Settings.Text));
            binder.RegisterObject("ArchiCAD.Base.AC_Wall_Settings", typeof(Model.Settings.Wall));
            binder.RegisterObject("ArchiCAD.Base.AC_Window_Settings", typeof(Model.Settings.Window));
            binder.RegisterObject("ArchiCAD.Base.AC_Zone_Settings", typeof(Model.Settings.Zone));

            binder.RegisterObject("ArchiCAD.Base.AC_Pen", typeof(Model.Pen));

            // Each name here is registered twice, once as an object mapping and once as a list
            // mapping, so a single value reads as ObjectId and a List of them reads as
            // List<ObjectId>.
            binder.RegisterObject("ArchiCAD.Base.AC_ElemClassification_AC21", typeof(Model.ObjectId));
            binder.RegisterList("ArchiCAD.Base.AC_ElemClassification_AC21", typeof(List<Model.ObjectId>));

            binder.RegisterObject("ArchiCAD.Base.AC_Property_AC21", typeof(Model.ObjectId));
            binder.RegisterList("ArchiCAD.Base.AC_Property_AC21", typeof(List<Model.ObjectId>));

            return binder;
        }

        private static SurrogateSelector CreateSurrogateSelector()
        {
            // The selector looks surrogates up by type and by streaming context, so they take
            // effect only when the formatter's context is File, as Deserialize sets it.
            var surrogateSelector = new SurrogateSelector();

            // Objects of these three types are rebuilt by their surrogate instead of by their own
            // serialization.
            surrogateSelector.AddSurrogate(typeof(Base.AC_Favorite), new StreamingContext(StreamingContextStates.File), new Surrogates.Favorite());
            surrogateSelector.AddSurrogate(typeof(Base.AC_NavigatorItem), new StreamingContext(StreamingContextStates.File), new Surrogates.Viewpoint());
            surrogateSelector.AddSurrogate(typeof(Base.AC_StoryItem), new StreamingContext(StreamingContextStates.File), new Surrogates.Story());

            return surrogateSelector;
        }

        public static byte[] Serialize<T>(T obj)
        {
            try
            {
                // Writing uses an empty selector and no binder, so objects are stored under their
                // current type names with their own serialization.
                var formatter = new BinaryFormatter(new SurrogateSelector(), new StreamingContext(StreamingContextStates.File));

                using (var stream = new MemoryStream())
                {
                    formatter.Serialize(stream, obj);

                    // ToArray returns only the bytes written, not the stream's spare buffer
                    // capacity.
                    return stream.ToArray();
                }
            }
            catch (Exception)
            {
                // Any failure, such as a type that is not serializable, gives null rather than an
                // exception.
                return null;
            }
        }

        public static T Deserialize<T>(byte[] data)
        {
            try
            {
                // The shared binder and surrogate selector are used here, together with the File
                // context the surrogates were registered under.
                var formatter = new BinaryFormatter
                {
                    Binder = Binder,
                    Context = new StreamingContext(StreamingContextStates.File),
                    SurrogateSelector = SurrogateSelector
                };

                // A null array makes the MemoryStream constructor throw, and the catch below turns
                // that into default(T).
                using (var stream = new MemoryStream(data))
                {
                    // If the stored object is not a T, the cast throws InvalidCastException, which
                    // also yields default(T).
                    return (T)formatter.Deserialize(stream);
                }
            }
            catch (SerializationException)
            {
                // Rethrown so that callers can tell a rejected or unreadable type apart from other
                // failures.
                throw;
            }
            catch (Exception)
            {
                // Every failure other than SerializationException is reported only as default(T),
                // which is null for reference types.
                return default(T);
            }
        }
    }
}
