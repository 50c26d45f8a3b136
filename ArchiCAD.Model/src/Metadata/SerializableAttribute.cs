/*
 * Attribute holding a required field name; it is declared Inherited, so GeneralAttribute's
 * "AC_AttributeData" also applies to subclasses like Layer.
 */
using System;

namespace ArchiCAD.Metadata
{
    [AttributeUsage(
        AttributeTargets.Class, 
        Inherited = true, 
        AllowMultiple = false)]
    public sealed class SerializableAttribute:
        Attribute
    {
        public SerializableAttribute(string fieldName)
        {
            this.FieldName = fieldName ?? throw new ArgumentNullException();
        }

        public string FieldName { get; }
    }
}
