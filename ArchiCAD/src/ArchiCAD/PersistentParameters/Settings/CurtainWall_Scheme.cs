/*
 * A curtain wall scheme settings parameter. It passes localized texts to GeneralSettings and adds
 * only its own GUID and icon, with all behavior inherited.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class CurtainWall_Scheme : GeneralSettings<global::ArchiCAD.Model.Settings.CurtainWall_Scheme>
    {
        /// <summary>
        /// Grasshopper uses this GUID to recreate the parameter from saved documents, so it must
        /// remain stable.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{439333B0-0057-4C6E-8AD9-CEA17F872913}");
        protected override Bitmap Icon => ImageResources.Param_Settings_CWScheme;

        public CurtainWall_Scheme() : base(
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
