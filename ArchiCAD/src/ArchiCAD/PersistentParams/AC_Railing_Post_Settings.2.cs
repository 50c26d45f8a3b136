/*
 * Declares the railing post settings parameter. It passes its resource-based name, nickname and
 * description, with the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and shows the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_Post_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_Post_Settings>
    {
        public AC_Railing_Post_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_Post_Param_Name,
                Resources.Resources.AC_Settings_Railing_Post_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_Post_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper finds this parameter in saved documents by this GUID, so keep it fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{69EEBB9D-0D0B-4E6B-BCF9-1D78AC9B6569}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
