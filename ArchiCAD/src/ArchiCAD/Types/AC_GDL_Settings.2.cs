/*
 * Abstract settings goo for GDL-based settings. It limits the wrapped value to
 * Base.IAC_Settings_GDL types and supplies generic GDL type texts.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel.Types;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public abstract class AC_GDL_Settings<T> : AC_Settings<T> where T : class, Base.IAC_Settings_GDL
    {
        protected AC_GDL_Settings () { }
        protected AC_GDL_Settings ( T settings ) : base ( settings ) { }

        /// <summary>
        /// These are fallback names. The door, object and curtain wall panel settings replace them
        /// with their own overrides.
        /// </summary>
        public override string TypeDescription => Resources.Resources.AC_Settings_GDL_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_GDL_Type_Name;
    }
}
