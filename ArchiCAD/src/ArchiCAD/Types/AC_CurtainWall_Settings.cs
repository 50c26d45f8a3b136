/*
 * Grasshopper goo for curtain wall settings that holds a Base.AC_CurtainWall_Settings value and
 * names itself with the curtain wall settings resource strings.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_CurtainWall_Settings : AC_Settings<Base.AC_CurtainWall_Settings>
    {
        public AC_CurtainWall_Settings () { }

        /// <summary>
        /// Wraps an existing settings object by passing it up to the AC_Settings constructor, so
        /// the value prints as TypeName through AC_Settings.ToString.
        /// </summary>
        public AC_CurtainWall_Settings ( Base.AC_CurtainWall_Settings settings ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_CurtainWall_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_CurtainWall_Type_Name;
    }
}
