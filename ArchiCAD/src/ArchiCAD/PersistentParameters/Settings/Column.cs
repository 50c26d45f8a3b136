/*
 * A column settings parameter. It provides a GUID, an icon and localized texts, and it inherits
 * all behavior from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Column : GeneralSettings<global::ArchiCAD.Model.Settings.Column>
    {
        /// <summary>
        /// Saved documents find this parameter type by this GUID, so changing it would break
        /// loading of existing definitions.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C7BBA820-45C8-4664-8E1D-756F909C96FF}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Column;

        public Column() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Column_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Column_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Column_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
