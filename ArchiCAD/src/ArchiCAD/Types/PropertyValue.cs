/*
 * Holds a loose property value of any type, taking booleans, integers, numbers and text out of
 * their Grasshopper wrappers.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Model = ArchiCAD.Model;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public sealed class PropertyValue : GeneralData<object>
    {
        /// <summary>
        /// Always valid, even with a null value, and it carries no type name or description.
        /// </summary>
        public override bool IsValid => true;
        public override string TypeName => string.Empty;
        public override string TypeDescription => string.Empty;

        public PropertyValue(object value) : base(value)
        {
        }

        public PropertyValue() : base()
        {
        }

        public override IGH_Goo Duplicate()
        {
            return new PropertyValue(Value);
        }
        public override string ToString()
        {
            // Empty text when the value is null.
            return Value?.ToString() ?? string.Empty;
        }

        public override bool CastFrom(object source)
        {
            // Each wrapper is unwrapped to its plain value, so a GH_Integer of 3 is stored as int
            // 3, not as the double 3.0.
            GH_Boolean b = source as GH_Boolean;
            if (b != null)
            {
                Value = b.Value;
                return true;
            }
            GH_Integer i = source as GH_Integer;
            if (i != null)
            {
                Value = i.Value;
                return true;
            }
            GH_Number n = source as GH_Number;
            if (n != null)
            {
                Value = n.Value;
                return true;
            }
            GH_String s = source as GH_String;
            if (s != null)
            {
                Value = s.Value;
                return true;
            }
            // Any other input is refused without trying the base cast, so raw values of other
            // types never cast in.
            return false;
        }

    }
}
