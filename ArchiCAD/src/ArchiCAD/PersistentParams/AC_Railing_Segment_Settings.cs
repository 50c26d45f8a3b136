/*
 * Declares the persistent parameter for railing segment settings. Its behaviour comes from
 * AC_SettingsParam, typed on Types.AC_Railing_Segment_Settings, and the class adds only identity
 * and display values.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    #region AC_Railing_Segment_Settings (SettingsParam)

    public sealed class AC_Railing_Segment_Settings : AC_SettingsParam<Types.AC_Railing_Segment_Settings>
    {
        /// <summary>
        /// This GUID is the saved-file identity of the parameter type; changing it breaks loading
        /// of existing definitions.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("185EA22A-48B8-4132-8772-74F0B6F6993F"); } }
        override protected Bitmap Icon { get { return ImageResources.ErrorIcon; } }

        public AC_Railing_Segment_Settings()
            : base(Resources.Resources.AC_Settings_Railing_Segment_Param_Name, Resources.Resources.AC_Settings_Railing_Segment_Param_Nickname, Resources.Resources.AC_Settings_Railing_Segment_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }
    }

    #endregion // AC_Railing_Segment_Settings (SettingsParam)
}
