/*
 * Declares the persistent parameter for railing handrail settings. Its data handling comes from
 * AC_SettingsParam, typed on Types.AC_Railing_Handrail_Settings, and the class adds only identity
 * and display values.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_Handrail_Settings (SettingsParam)

    public sealed class AC_Railing_Handrail_Settings : AC_SettingsParam<Types.AC_Railing_Handrail_Settings>
    {
        /// <summary>
        /// This GUID is the saved-file identity of the parameter type; changing it breaks loading
        /// of definitions that already contain it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("414DA32A-21B1-4E82-9F3A-A496A9E0B21B"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        public AC_Railing_Handrail_Settings()
            : base(Resources.Resources.AC_Settings_Railing_Handrail_Param_Name, Resources.Resources.AC_Settings_Railing_Handrail_Param_Nickname, Resources.Resources.AC_Settings_Railing_Handrail_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_Handrail_Settings (SettingsParam)
}
