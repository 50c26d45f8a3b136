/*
 * Grasshopper goo for door settings built on the GDL settings base. It holds a
 * Base.AC_Door_Settings value and replaces the GDL fallback names with door-specific ones.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_Door_Settings : AC_GDL_Settings<Base.AC_Door_Settings>
    {
        public AC_Door_Settings () { }

        /// <summary>
        /// Wraps an existing door settings object through the AC_GDL_Settings constructor.
        /// </summary>
        public AC_Door_Settings ( Base.AC_Door_Settings settings  ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_Door_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Door_Type_Name;
    }
}
