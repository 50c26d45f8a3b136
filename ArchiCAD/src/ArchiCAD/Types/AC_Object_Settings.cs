/*
 * Grasshopper goo for object settings built on the GDL settings base. It holds a
 * Base.AC_Object_Settings value and replaces the GDL fallback names with object-specific ones.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_Object_Settings : AC_GDL_Settings<Base.AC_Object_Settings>
    {
        public AC_Object_Settings () { }

        /// <summary>
        /// Wraps an existing object settings object through the AC_GDL_Settings constructor.
        /// </summary>
        public AC_Object_Settings ( Base.AC_Object_Settings settings  ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_Object_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Object_Type_Name;
    }
}
