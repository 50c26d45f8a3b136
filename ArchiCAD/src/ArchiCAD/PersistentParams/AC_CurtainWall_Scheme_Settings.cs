/*
 * Curtain wall scheme settings parameter. It reuses AC_SettingsParam wholesale and differs only in
 * its scheme resources, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// CurtainWall Scheme Settings Param.
    /// </summary>
    public sealed class AC_CurtainWall_Scheme_Settings : AC_SettingsParam<Types.AC_CurtainWall_Scheme_Settings>
    {
        /// <summary>
        /// The name, nickname and description come from the CurtainWall_Scheme keys, and the last
        /// two arguments set the toolbar category and subcategory.
        /// </summary>
        public AC_CurtainWall_Scheme_Settings() : base(
                    Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Name,
                    Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Nickname,
                    Resources.Resources.AC_Settings_CurtainWall_Scheme_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// This identity replaces the base Guid.Empty and is what Grasshopper uses to recognise
        /// instances saved in a document.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{439333B0-0057-4C6E-8AD9-CEA17F872913}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_CWScheme;
    }
}
