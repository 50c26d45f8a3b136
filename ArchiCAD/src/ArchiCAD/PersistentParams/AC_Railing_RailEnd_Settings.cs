/*
 * Declares the persistent parameter for railing rail end settings. Its behaviour comes from
 * AC_SettingsParam, typed on Types.AC_Railing_RailEnd_Settings, and the class adds only identity
 * and display values.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_RailEnd_Settings (SettingsParam)

    public sealed class AC_Railing_RailEnd_Settings : AC_SettingsParam<Types.AC_Railing_RailEnd_Settings>
    {
        public override Guid ComponentGuid { get { return new Guid("8DA97AA8-0D30-4ECD-818F-E04BC06A282F"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        /// <summary>
        /// Hands the name, nickname and description resource strings to the base, followed by the
        /// ARCHICAD and setting-params group strings.
        /// </summary>
        public AC_Railing_RailEnd_Settings()
            : base(Resources.Resources.AC_Settings_Railing_RailEnd_Param_Name, Resources.Resources.AC_Settings_Railing_RailEnd_Param_Nickname, Resources.Resources.AC_Settings_Railing_RailEnd_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_RailEnd_Settings (SettingsParam)
}
