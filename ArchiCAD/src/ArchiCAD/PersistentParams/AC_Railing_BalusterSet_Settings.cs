/*
 * Declares the baluster set settings parameter. It passes its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_BalusterSet_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_BalusterSet_Settings>
    {
        public AC_Railing_BalusterSet_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Name,
                Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_BalusterSet_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents find this parameter type by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{F8DF44A9-586F-43BB-8417-2B87BB0B0EB7}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
