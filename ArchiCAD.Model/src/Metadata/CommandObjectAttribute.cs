/*
 * Marks a class as a command object: TypeName is the key ObjectTypeDatabase.QueryByName matches,
 * and ObjectName is the JSON property CommandObjectConverter unwraps.
 */
using System;

namespace ArchiCAD.Metadata
{
    /// <summary>
    /// Not inherited, so a subclass must carry its own.
    /// </summary>
    [AttributeUsage(
        System.AttributeTargets.Class,
        Inherited = false,
        AllowMultiple = false)]
    public sealed class CommandObjectAttribute:
        System.Attribute
    {
        public CommandObjectAttribute(string typeName, string objectName)
        {
            TypeName = typeName ?? throw new ArgumentNullException();
            ObjectName = objectName ?? throw new ArgumentNullException();
        }

        public string TypeName { get; }
        public string ObjectName { get; }
    }
}
