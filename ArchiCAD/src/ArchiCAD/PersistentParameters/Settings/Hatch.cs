/*
 * A hatch settings parameter. It supplies a GUID, an icon and localized descriptive strings, and
 * GeneralSettings provides all behavior.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Hatch : GeneralSettings<global::ArchiCAD.Model.Settings.Hatch>
    {
        /// <summary>
        /// Saved documents resolve this parameter type by this GUID, so it must not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{98C28EAD-DD96-401C-B2D5-E009F93A4CF5}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Fill;

        public Hatch() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Hatch_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Hatch_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Hatch_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
