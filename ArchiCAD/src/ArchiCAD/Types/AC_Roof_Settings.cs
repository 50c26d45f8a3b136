/*
 * Grasshopper goo for roof settings that holds a Base.AC_Roof_Settings value and names itself with
 * the roof settings resource strings.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_Roof_Settings : AC_Settings<Base.AC_Roof_Settings>
    {
        public AC_Roof_Settings () { }

        /// <summary>
        /// Wraps an existing settings object by passing it up to the AC_Settings constructor, so
        /// the value prints as TypeName through AC_Settings.ToString.
        /// </summary>
        public AC_Roof_Settings ( Base.AC_Roof_Settings settings  ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_Roof_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Roof_Type_Name;
    }
}
