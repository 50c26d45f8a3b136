/*
 * A morph settings parameter. It provides its GUID, icon and localized texts, and inherits all
 * behavior from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Morph : GeneralSettings<global::ArchiCAD.Model.Settings.Morph>
    {
        /// <summary>
        /// Grasshopper reloads this parameter from saved documents by this GUID, so editing it
        /// breaks existing files.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DC8D8D56-AB7C-495E-87E8-3CCB6246DFF0}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Morph;

        public Morph() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Morph_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Morph_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Morph_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
