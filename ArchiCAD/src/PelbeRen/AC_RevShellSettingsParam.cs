/*
 * Declares the Grasshopper parameter that carries AC_RevShellSettings values, with description,
 * category, fixed GUID and shell icon from resources; the same resource serves as both name and
 * nickname.
 */
using System;
using System.Drawing;

namespace PelbeRen
{
    public sealed class AC_RevShellSettingsParam : AC_SettingsParam<AC_RevShellSettings>
    {
        // Methods.
        public AC_RevShellSettingsParam()
            : base(Resources.Resources.AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings, Resources.Resources.AC_RevShellSettingsParam_AC_RevShellSettingsParam_RevolvedShellSettings, Resources.Resources.AC_RevShellSettingsParam_AC_RevShellSettingsParam_Contains_a_collection_of_ARCHICAD_Revolved_Shell_settings_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params) { }

        // Properties.
        public override Guid ComponentGuid => new Guid("{EE31EAB5-0F8D-4728-88F8-FF03A6E51AE4}");

        protected override Bitmap Icon => Resources.Resources.Param_Settings_Shell;

        // Protected methods.
        protected override AC_RevShellSettings InstantiateT()
        {
            // Gives the generic base an empty AC_RevShellSettings made by the parameterless
            // constructor.
            return new AC_RevShellSettings();
        }
    }
}
