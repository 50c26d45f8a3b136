/*
 * A hotlink settings parameter. It defines only its GUID, icon and localized name and category
 * strings, and all behavior comes from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Hotlink : GeneralSettings<global::ArchiCAD.Model.Settings.Hotlink>
    {
        /// <summary>
        /// Grasshopper recognizes saved instances of this parameter by this GUID, so it must stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{98A6ACBA-3B72-4E52-BA9C-E2ED961FF06D}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Hotlink;

        public Hotlink() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Hotlink_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Hotlink_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Hotlink_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
