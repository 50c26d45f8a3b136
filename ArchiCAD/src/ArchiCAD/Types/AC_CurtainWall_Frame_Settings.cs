/*
 * Grasshopper goo for curtain wall frame settings that holds a Base.AC_CurtainWall_Frame_Settings
 * value and names itself with resource strings. It also accepts the raw base settings object
 * directly when Grasshopper casts data into it.
 */
using Grasshopper.Kernel.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using JetBrains.Annotations;

namespace ArchiCAD.Types
{
    public sealed class AC_CurtainWall_Frame_Settings : AC_Settings<Base.AC_CurtainWall_Frame_Settings>
    {
        public AC_CurtainWall_Frame_Settings () { }

        /// <summary>
        /// Wraps an existing frame settings object by passing it to the AC_Settings constructor.
        /// </summary>
        public AC_CurtainWall_Frame_Settings ( Base.AC_CurtainWall_Frame_Settings settings ) : base ( settings ) { }

        public override string TypeDescription => Resources.Resources.AC_Settings_CurtainWall_Frame_Type_Description;
        public override string TypeName => Resources.Resources.AC_Settings_CurtainWall_Frame_Type_Name;

        /// <summary>
        /// A raw frame settings object is stored as Value and the cast succeeds. Any other source,
        /// including null because the type test fails on null, is left to the base CastFrom.
        /// </summary>
        public override bool CastFrom ( object source )
        {
            if ( source is Base.AC_CurtainWall_Frame_Settings )
            {
                Value = ( Base.AC_CurtainWall_Frame_Settings ) source;
                return true;
            }
            return base.CastFrom ( source );
        }
    }
}
