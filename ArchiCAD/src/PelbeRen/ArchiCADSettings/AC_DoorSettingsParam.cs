/*
 * Declares the Grasshopper parameter that holds AC_DoorSettings goo. It takes its name, nickname,
 * description, category and subcategory from resources, and has a fixed GUID and an icon.
 * InstantiateT supplies an empty AC_DoorSettings for the base parameter class to fill.
 */
using System;
using System.Windows.Forms;
using PelbeRen.ArchiCADSettings;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI;
using System.Drawing;

namespace PelbeRen.ArchiCADSettings
{
    public sealed class AC_DoorSettingsParam : AC_SettingsParam<AC_DoorSettings>
    {
        public AC_DoorSettingsParam()
          : base(
                  Resources.Resources.AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings,//"Door Settings",
                  Resources.Resources.AC_DoorSettingsParam_AC_DoorSettingsParam_DoorSettings,//"Door Settings",
                  Resources.Resources.AC_DoorSettingsParam_AC_DoorSettingsParam_Contains_a_collection_of_ARCHICAD_Door,//"Contains a collection of ARCHICAD Door.",
                  Resources.Resources.AC_ARCHICAD,//"ARCHICAD",
                  Resources.Resources.AC_Setting_Params//"Setting Params"
                )
        {
        }
        /// <summary>
        /// Grasshopper identifies this parameter type by this GUID in saved documents, so it has to
        /// stay fixed for existing definitions to load.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{19A2515D-E5B3-4EA1-BB5E-0AE08F1C6299}"); } }
        protected override Bitmap Icon { get { return Resources.Resources.Param_Settings_Door; } }
        protected override AC_DoorSettings InstantiateT()
        {
            return new AC_DoorSettings();
        }
    }
}
