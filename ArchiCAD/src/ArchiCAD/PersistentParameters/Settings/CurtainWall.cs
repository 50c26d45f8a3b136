/*
 * A curtain wall settings parameter. It defines only its GUID, icon and localized descriptive
 * strings, and GeneralSettings supplies every behavior.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class CurtainWall : GeneralSettings<global::ArchiCAD.Model.Settings.CurtainWall>
    {
        /// <summary>
        /// Saved documents refer to this parameter type by this GUID, so it must stay the same for
        /// existing files to load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1B87DE79-EF19-47C6-A2B3-6FCA4CF21CDB}");
        protected override Bitmap Icon => ImageResources.Param_Settings_CW;

        public CurtainWall() : base(
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
