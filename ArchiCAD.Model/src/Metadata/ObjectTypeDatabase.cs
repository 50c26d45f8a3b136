/*
 * Keeps the concrete, non-interface classes of this assembly that carry CommandObjectAttribute and
 * looks them up by TypeName or by predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.Metadata
{
    public static class ObjectTypeDatabase
    {
        #region StaticConstructors

        private static IEnumerable<Type> CollectCommandObjects()
        {
            // GetTypes runs once, when the static property is initialized, while the Where filter
            // is deferred and re-evaluated on every enumeration.
            return typeof(ObjectTypeDatabase).Assembly.GetTypes().Where(type => !type.IsInterface && !type.IsAbstract && (AttributeAccessor.Get<CommandObjectAttribute>(type) != null));
        }

        #endregion

        public static Type QueryByName(string typeName)
        {
            // Returns the first match in assembly order, or null if none matches.
            return CommandObjectTypes.FirstOrDefault(obj =>
                AttributeAccessor.Get<CommandObjectAttribute>(obj)?.TypeName == typeName);
        }

        #region PublicInterface

        public static IEnumerable<Type> Query(Predicate<Type> predicate)
        {
            return CommandObjectTypes.Where(t => predicate(t));
        }

        #endregion

        #region PrivateImplementation

        private static IEnumerable<Type> CommandObjectTypes { get; } = CollectCommandObjects();

        #endregion
    }
}
