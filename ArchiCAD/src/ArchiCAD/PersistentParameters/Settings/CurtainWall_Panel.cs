/*
 * A curtain wall panel settings parameter. It passes localized descriptive strings to
 * GeneralSettings and adds only a GUID and an icon, with no behavior of its own.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class CurtainWall_Panel : GeneralSettings<global::ArchiCAD.Model.Settings.CurtainWall_Panel>
    {
        /// <summary>
        /// Saved documents identify this parameter type by this GUID, so changing it breaks
        /// existing definitions that contain it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{E33FFE64-FF0F-4EE9-B441-D151C2E8150D}");
        protected override Bitmap Icon => ImageResources.Param_Settings_CWPanel;

        public CurtainWall_Panel() : base(
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
