/*
 * Declares the persistent parameter for railing post settings. It inherits everything from
 * AC_SettingsParam, typed on Types.AC_Railing_Post_Settings, except its GUID, icon and resource
 * strings.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_Post_Settings (SettingsParam)

    public sealed class AC_Railing_Post_Settings : AC_SettingsParam<Types.AC_Railing_Post_Settings>
    {
        /// <summary>
        /// Grasshopper matches saved parameters to this type by this GUID, so it must stay the
        /// same.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("69EEBB9D-0D0B-4E6B-BCF9-1D78AC9B6569"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        public AC_Railing_Post_Settings()
            : base(Resources.Resources.AC_Settings_Railing_Post_Param_Name, Resources.Resources.AC_Settings_Railing_Post_Param_Nickname, Resources.Resources.AC_Settings_Railing_Post_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_Post_Settings (SettingsParam)
}
