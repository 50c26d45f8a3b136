/*
 * Declares the baluster settings parameter. It hands its resource-based name, nickname and
 * description, plus the shared AC_ARCHICAD and AC_Setting_Params strings, to the settings base
 * class and uses the error icon.
 */
using System;
using System.Drawing;

using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{

    public sealed class AC_Railing_Baluster_Settings : AC_SettingsParam<ArchiCAD.Types.AC_Railing_Baluster_Settings>
    {
        public AC_Railing_Baluster_Settings() :
            base(
                Resources.Resources.AC_Settings_Railing_Baluster_Param_Name,
                Resources.Resources.AC_Settings_Railing_Baluster_Param_Nickname,
                Resources.Resources.AC_Settings_Railing_Baluster_Param_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper matches saved documents to this parameter by this GUID, so it must not
        /// change.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{3E7AB08A-C4EC-46BE-8416-4A4305E33EDB}"); }
        }
        protected override Bitmap Icon
        {
            get { return ImageResources.ErrorIcon; }
        }

    }
}
