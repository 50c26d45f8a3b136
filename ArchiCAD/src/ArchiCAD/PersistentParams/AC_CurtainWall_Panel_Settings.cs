/*
 * Curtain wall panel settings parameter. AC_SettingsParam handles the construction and the menu,
 * and this class sets only its panel-specific labels, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// CurtainWall Panel Settings Param.
    /// </summary>
    public sealed class AC_CurtainWall_Panel_Settings : AC_SettingsParam<Types.AC_CurtainWall_Panel_Settings>
    {
        /// <summary>
        /// The panel resource keys are passed to the base constructor along with the shared
        /// ARCHICAD category and settings subcategory.
        /// </summary>
        public AC_CurtainWall_Panel_Settings() : base(
                    Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Name,
                    Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Nickname,
                    Resources.Resources.AC_Settings_CurtainWall_Panel_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Changing this guid would stop saved files from finding this param type.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{E33FFE64-FF0F-4EE9-B441-D151C2E8150D}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_CWPanel;
    }
}
