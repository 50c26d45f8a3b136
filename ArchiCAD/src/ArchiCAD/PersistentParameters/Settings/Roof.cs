/*
 * A roof settings parameter. It defines a GUID, an icon and localized texts, and takes all
 * behavior from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Roof : GeneralSettings<global::ArchiCAD.Model.Settings.Roof>
    {
        /// <summary>
        /// Saved documents find this parameter type by this GUID, so it must stay stable.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{898BD58B-19AC-4B79-A593-8B5E05801FCB}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Roof;

        public Roof() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Roof_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Roof_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Roof_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
