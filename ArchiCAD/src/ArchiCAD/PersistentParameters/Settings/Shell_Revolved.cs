/*
 * A revolved shell settings parameter. It provides a GUID, an icon and localized strings, and
 * inherits all behavior from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Shell_Revolved : GeneralSettings<global::ArchiCAD.Model.Settings.Shell_Revolved>
    {
        /// <summary>
        /// Saved documents identify this parameter type by this GUID, so it must remain unchanged
        /// for them to load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{EE31EAB5-0F8D-4728-88F8-FF03A6E51AE4}");
        protected override Bitmap Icon => ImageResources.Param_Settings_ShellRev;

        public Shell_Revolved() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Revolved_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Revolved_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Revolved_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
