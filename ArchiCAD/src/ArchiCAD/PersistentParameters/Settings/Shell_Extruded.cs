/*
 * An extruded shell settings parameter. It gives GeneralSettings a GUID, an icon and localized
 * descriptive strings, and adds no behavior of its own.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Shell_Extruded : GeneralSettings<global::ArchiCAD.Model.Settings.Shell_Extruded>
    {
        /// <summary>
        /// Grasshopper recreates saved instances of this parameter by this GUID, so changing it
        /// breaks existing definitions.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{5CC0AF80-3FFD-47F4-AD8B-344947FAC29C}");
        protected override Bitmap Icon => ImageResources.Param_Settings_ShellExtr;

        public Shell_Extruded() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Extruded_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Extruded_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Extruded_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
