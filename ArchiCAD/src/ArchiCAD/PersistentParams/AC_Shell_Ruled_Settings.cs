/*
 * Ruled shell settings parameter. It derives from AC_SettingsParam and provides its own labels,
 * identity and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Ruled Shell Settings Param.
    /// </summary>
    public sealed class AC_Shell_Ruled_Settings : AC_SettingsParam<Types.AC_Shell_Ruled_Settings>
    {
        /// <summary>
        /// The Shell_Ruled resource keys are passed to the base constructor.
        /// </summary>
        public AC_Shell_Ruled_Settings() : base(
                    Resources.Resources.AC_Settings_Shell_Ruled_Param_Name,
                    Resources.Resources.AC_Settings_Shell_Ruled_Param_Nickname,
                    Resources.Resources.AC_Settings_Shell_Ruled_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// This guid takes the place of the base Guid.Empty.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{2B7D93AD-B051-4EF7-BEE2-0A107E8CD7F8}"); } }

        /// <summary>
        /// Uses the generic Param_Settings_Shell icon, with no ruled-specific one.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Shell;
    }
}
