/*
 * Declares the Grasshopper parameter that carries AC_PolylineSettings values, such as the
 * component's output, with names, category, fixed GUID and icon taken from resources.
 */
using System;
using System.Drawing;

namespace PelbeRen
{
    public sealed class AC_PolylineSettingsParam : AC_SettingsParam<AC_PolylineSettings>
    {
        // Methods.
        public AC_PolylineSettingsParam()
            : base(Resources.Resources.AC_PolylineSettings_TypeDescription_Polyline_Settings, Resources.Resources.AC_PolylineSettingsParam_AC_PolylineSettingsParam_S, Resources.Resources.AC_PolylineSettingsParam_AC_PolylineSettingsParam_Resulting_ARCHICAD_Polyline_Settings_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }

        // Properties.
        public override Guid ComponentGuid => new Guid("{F129B3DC-A1C5-418A-B6D5-ABFCF41CB900}");

        protected override Bitmap Icon => Resources.Resources.Param_Settings_Polyline;

        // Protected methods.
        protected override AC_PolylineSettings InstantiateT()
        {
            // Gives the generic base an empty AC_PolylineSettings made by the parameterless
            // constructor.
            return new AC_PolylineSettings();
        }
    }
}
