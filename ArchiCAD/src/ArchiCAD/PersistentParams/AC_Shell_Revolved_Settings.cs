/*
 * Revolved shell settings parameter. It is built on AC_SettingsParam like the other shell settings
 * and differs in its resources, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Revolved Shell  Settings Param.
    /// </summary>
    public sealed class AC_Shell_Revolved_Settings : AC_SettingsParam<Types.AC_Shell_Revolved_Settings>
    {
        /// <summary>
        /// Passes the Shell_Revolved name, nickname and description, then the shared category and
        /// subcategory.
        /// </summary>
        public AC_Shell_Revolved_Settings() : base(
                    Resources.Resources.AC_Settings_Shell_Revolved_Param_Name,
                    Resources.Resources.AC_Settings_Shell_Revolved_Param_Nickname,
                    Resources.Resources.AC_Settings_Shell_Revolved_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// A fixed identity that lets Grasshopper reload this param from saved documents.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{EE31EAB5-0F8D-4728-88F8-FF03A6E51AE4}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_ShellRev;
    }
}
