/*
 * A door settings parameter. It adds a GUID, an icon and localized strings, and takes all of its
 * behavior from GeneralSettings.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class Door : GeneralSettings<global::ArchiCAD.Model.Settings.Door>
    {
        /// <summary>
        /// Saved documents locate this parameter type by this GUID, so it has to stay unchanged.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{19A2515D-E5B3-4EA1-BB5E-0AE08F1C6299}");
        protected override Bitmap Icon => ImageResources.Param_Settings_Door;

        public Door() : base(
            ArchiCAD.Resources.Resources.AC_Settings_Door_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_Door_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_Door_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
