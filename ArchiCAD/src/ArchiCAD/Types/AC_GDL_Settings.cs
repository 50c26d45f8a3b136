/*
 * Abstract base for settings wrappers whose value implements IAC_Settings_GDL; it only supplies
 * the GDL type name and description from resources.
 */
using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public abstract class AC_GDL_Settings<T> : AC_Settings<T> where T : class, Base.IAC_Settings_GDL
    {
        public override string TypeDescription => Resources.Resources.AC_Settings_GDL_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_GDL_Type_Name;

        protected AC_GDL_Settings() { }
        protected AC_GDL_Settings(T settings) : base(settings) { }
    }
}
