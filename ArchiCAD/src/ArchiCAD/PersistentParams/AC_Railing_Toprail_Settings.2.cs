/*
 * Declares the toprail settings parameter. It hands its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and uses the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_Toprail_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_Toprail_Settings>
    {
        public AC_Railing_Toprail_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_Toprail_Param_Name,
                Resources.Resources.AC_Settings_Railing_Toprail_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_Toprail_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents are matched to this parameter type by this GUID, so it must not change.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C8D3FB83-EDAC-42B5-944C-DAF3F87ABA92}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
