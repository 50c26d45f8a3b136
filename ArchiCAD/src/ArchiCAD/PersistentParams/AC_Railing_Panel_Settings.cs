/*
 * Declares the persistent parameter for railing panel settings. It inherits everything from
 * AC_SettingsParam, typed on Types.AC_Railing_Panel_Settings, except its GUID, icon and resource
 * strings.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_Panel_Settings (SettingsParam)

    public sealed class AC_Railing_Panel_Settings : AC_SettingsParam<Types.AC_Railing_Panel_Settings>
    {
        /// <summary>
        /// Grasshopper matches saved parameters to this type by this GUID, so it must stay the
        /// same.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("284FBB0C-FD9C-48E4-983E-BCD734561CAB"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        public AC_Railing_Panel_Settings()
            : base(Resources.Resources.AC_Settings_Railing_Panel_Param_Name, Resources.Resources.AC_Settings_Railing_Panel_Param_Nickname, Resources.Resources.AC_Settings_Railing_Panel_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_Panel_Settings (SettingsParam)
}
