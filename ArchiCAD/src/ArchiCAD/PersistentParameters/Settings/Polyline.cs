/*
 * A polyline settings parameter. It supplies a GUID, an icon and localized name, nickname,
 * description and category strings, and all behavior comes from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Polyline : GeneralSettings<global::ArchiCAD.Model.Settings.Polyline>
    {
        /// <summary>
        /// Grasshopper matches saved instances to this type by this GUID, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F129B3DC-A1C5-418A-B6D5-ABFCF41CB900}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Polyline;

        public Polyline() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Polyline_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Polyline_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Polyline_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
