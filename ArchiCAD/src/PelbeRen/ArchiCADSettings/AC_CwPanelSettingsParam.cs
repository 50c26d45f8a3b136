/*
 * Grasshopper parameter that carries AC_CwPanelSettings goo; InstantiateT provides the base class
 * with new instances made through the parameterless constructor.
 */
using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Utility;



namespace PelbeRen.ArchiCADSettings
{
    public sealed class AC_CwPanelSettingsParam : AC_SettingsParam<AC_CwPanelSettings>
    {
        public AC_CwPanelSettingsParam() : base
        (
            Resources.Resources.AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings,
            Resources.Resources.AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_CWPanelSettings,
            Resources.Resources.AC_CwPanelSettingsParam_AC_CwPanelSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Panel_Settings_,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params
        )
        { }

        /// <summary>
        /// Grasshopper identifies this parameter type in saved documents by this GUID, so it must
        /// stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{E33FFE64-FF0F-4EE9-B441-D151C2E8150D}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.Param_Settings_CWPanel; }
        }

        protected override AC_CwPanelSettings InstantiateT()
        {
            return new AC_CwPanelSettings();
        }
    }
}
