/*
 * Reflection helpers that return a type's first matching attribute, or null, and test for the
 * Queryable and Serializable markers.
 */
using System;
using System.Linq;

namespace ArchiCAD.Metadata
{
    public static class AttributeAccessor
    {
        public static bool IsQueryable(Type type)
        {
            return Get<QueryableAttribute>(type) != null;
        }

        public static bool IsSerializable(Type type)
        {
            return Get<SerializableAttribute>(type) != null;
        }

        public static T Get<T>(Type type) where T : System.Attribute
        {
            // Base classes count only for attributes declared Inherited, such as
            // SerializableAttribute.
            return type?.GetCustomAttributes(typeof(T), true).FirstOrDefault() as T;
        }
    }
}
