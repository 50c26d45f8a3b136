/*
 * Declares the persistent parameter for railing handrail end settings. It inherits its behaviour
 * from AC_SettingsParam, typed on Types.AC_Railing_HandrailEnd_Settings.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_HandrailEnd_Settings (SettingsParam)

    public sealed class AC_Railing_HandrailEnd_Settings : AC_SettingsParam<Types.AC_Railing_HandrailEnd_Settings>
    {
        public override Guid ComponentGuid { get { return new Guid("6849DE4F-EF48-4213-9750-5635575E5682"); } }
        /// <summary>
        /// Returns the ErrorIcon resource image for every instance of this parameter.
        /// </summary>
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        /// <summary>
        /// Hands the name, nickname and description resource strings to the base, followed by the
        /// ARCHICAD and setting-params group strings.
        /// </summary>
        public AC_Railing_HandrailEnd_Settings()
            : base(Resources.Resources.AC_Settings_Railing_HandrailEnd_Param_Name, Resources.Resources.AC_Settings_Railing_HandrailEnd_Param_Nickname, Resources.Resources.AC_Settings_Railing_HandrailEnd_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_HandrailEnd_Settings (SettingsParam)
}
