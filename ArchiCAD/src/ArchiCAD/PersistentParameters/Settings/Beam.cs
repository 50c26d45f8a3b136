/*
 * A beam settings parameter. It supplies only a GUID, an icon and localized name, nickname,
 * description, category and subcategory strings; all behavior comes from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Beam : GeneralSettings<global::ArchiCAD.Model.Settings.Beam>
    {
        /// <summary>
        /// Grasshopper identifies this parameter type in saved documents by this GUID, so it must
        /// not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{61F38029-CAD5-46E1-A425-4EFF22FEC8D8}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Beam;

        public Beam() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Beam_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Beam_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Beam_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
