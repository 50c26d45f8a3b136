/*
 * Declares the railing node settings parameter. It passes its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_Node_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_Node_Settings>
    {
        public AC_Railing_Node_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_Node_Param_Name,
                Resources.Resources.AC_Settings_Railing_Node_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_Node_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents find this parameter type by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{32620105-EF76-4EB8-A003-628604E8D8AF}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
