/*
 * Declares the settings parameter for the underside of a stair flight. It hands its resource-based
 * name, nickname and description, plus the shared AC_ARCHICAD and AC_Setting_Params strings, to
 * the settings base class and uses the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Stair_Structure_UnderSide_Flight_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Stair_Structure_UnderSide_Flight_Settings>
    {
        public AC_Stair_Structure_UnderSide_Flight_Settings() :
            base(
                Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Name,
                Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Nickname,
                Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Flight_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents are matched to this parameter type by this GUID, so it must not change.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{698DC3D4-3770-4E59-8EA0-EDD28FD1A48B}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
