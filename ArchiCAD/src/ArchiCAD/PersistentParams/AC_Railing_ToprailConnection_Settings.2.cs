/*
 * Declares the toprail connection settings parameter. It passes its resource-based name, nickname
 * and description, along with the shared AC_ARCHICAD and AC_Setting_Params strings, to the
 * settings base class and displays the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_ToprailConnection_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_ToprailConnection_Settings>
    {
        public AC_Railing_ToprailConnection_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_ToprailConnection_Param_Name,
                Resources.Resources.AC_Settings_Railing_ToprailConnection_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_ToprailConnection_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved definitions locate this parameter type through this GUID, so it has to stay
        /// unchanged.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{65A80D3D-7740-4C7C-9EAF-FE42F530A69D}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
