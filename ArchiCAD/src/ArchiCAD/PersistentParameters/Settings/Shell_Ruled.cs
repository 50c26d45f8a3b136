/*
 * A ruled shell settings parameter. It supplies only its GUID, icon and localized descriptive
 * strings, and GeneralSettings provides the behavior.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Shell_Ruled : GeneralSettings<global::ArchiCAD.Model.Settings.Shell_Ruled>
    {
        /// <summary>
        /// Grasshopper locates saved instances of this parameter by this GUID, so it must not be
        /// edited.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{2B7D93AD-B051-4EF7-BEE2-0A107E8CD7F8}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Shell;

        public Shell_Ruled() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Ruled_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Ruled_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Shell_Ruled_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
