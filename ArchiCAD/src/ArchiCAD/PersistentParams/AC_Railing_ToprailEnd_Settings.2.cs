/*
 * Declares the toprail end settings parameter. It passes its resource-based name, nickname and
 * description, plus the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_ToprailEnd_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_ToprailEnd_Settings>
    {
        public AC_Railing_ToprailEnd_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Name,
                Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper finds this parameter in saved documents by this GUID, so keep it fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{B0D01B7F-33A8-4E4E-A86C-1F11AE129E4F}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
