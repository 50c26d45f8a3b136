/*
 * Generic base for settings wrappers: CastFrom accepts a raw T directly and otherwise defers to
 * the base conversions, and ToString shows the localized type name.
 */
using ArchiCAD.Base;

using GH_IO.Serialization;

namespace ArchiCAD.Types
{
    public abstract class AC_Settings<T> : AC_Goo<T>, IAC_Settings where T : class, Base.IAC_Settings
    {
        protected AC_Settings() { }
        protected AC_Settings(T elem) : base(elem) { }

        public override bool CastFrom(object source)
        {
            if (source is T)
            {
                Value = (T) source;
                return true;
            }

            return base.CastFrom(source);
        }

        public override string ToString()
        {
            return TypeName;
        }
    }
}
