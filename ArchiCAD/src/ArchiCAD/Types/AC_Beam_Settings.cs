/*
 * Grasshopper goo for beam settings that holds a Base.AC_Beam_Settings value and names itself with
 * the beam settings resource strings.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_Beam_Settings : AC_Settings<Base.AC_Beam_Settings>
    {
        public AC_Beam_Settings () { }

        /// <summary>
        /// Wraps an existing settings object by handing it to the AC_Settings constructor, so the
        /// value prints as TypeName through AC_Settings.ToString.
        /// </summary>
        public AC_Beam_Settings ( Base.AC_Beam_Settings settings  ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_Beam_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_Beam_Type_Name;
    }
}
