/*
 * Declares the stair riser settings parameter. It passes its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Stair_Riser_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Stair_Riser_Settings>
    {
        public AC_Stair_Riser_Settings() :
            base(
                Resources.Resources.AC_Settings_Stair_Riser_Param_Name,
                Resources.Resources.AC_Settings_Stair_Riser_Param_Nickname,
                Resources.Resources.AC_Settings_Stair_Riser_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper identifies this parameter in saved files by this GUID, so it must stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{42C2EC48-F260-4B59-B27E-DCEE2507F67A}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
