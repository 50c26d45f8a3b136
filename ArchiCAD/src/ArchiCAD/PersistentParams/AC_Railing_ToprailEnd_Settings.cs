/*
 * Declares the persistent parameter for railing toprail end settings. It inherits everything from
 * AC_SettingsParam, typed on Types.AC_Railing_ToprailEnd_Settings, except its GUID, icon and
 * resource strings.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_ToprailEnd_Settings (SettingsParam)

    public sealed class AC_Railing_ToprailEnd_Settings : AC_SettingsParam<Types.AC_Railing_ToprailEnd_Settings>
    {
        public override Guid ComponentGuid { get { return new Guid("B0D01B7F-33A8-4E4E-A86C-1F11AE129E4F"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        /// <summary>
        /// Hands the name, nickname and description resource strings to the base, followed by the
        /// ARCHICAD and setting-params group strings.
        /// </summary>
        public AC_Railing_ToprailEnd_Settings()
            : base(Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Name, Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Nickname, Resources.Resources.AC_Settings_Railing_ToprailEnd_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_ToprailEnd_Settings (SettingsParam)
}
