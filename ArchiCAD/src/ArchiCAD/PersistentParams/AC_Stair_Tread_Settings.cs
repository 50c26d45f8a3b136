/*
 * Declares the stair tread settings parameter. It passes its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Stair_Tread_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Stair_Tread_Settings>
    {
        public AC_Stair_Tread_Settings() :
            base(
                Resources.Resources.AC_Settings_Stair_Tread_Param_Name,
                Resources.Resources.AC_Settings_Stair_Tread_Param_Nickname,
                Resources.Resources.AC_Settings_Stair_Tread_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper matches saved files to this parameter by this GUID, so keep it unchanged.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{F704FC03-69E7-4B4B-B103-5CCB883BDAC8}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
