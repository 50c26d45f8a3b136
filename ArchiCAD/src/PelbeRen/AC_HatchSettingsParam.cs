/*
 * Registers the Grasshopper parameter that holds hatch settings values. It supplies the display
 * texts, category, icon and fixed component id, and tells the base class how to create an empty
 * AC_HatchSettings.
 */
using System;
using System.Drawing;
using PelbeRen.Resources;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class AC_HatchSettingsParam : AC_SettingsParam<AC_HatchSettings>
    {
        #region Constructors

        public AC_HatchSettingsParam()
            : base(Resources.Resources.AC_HatchSettingsParam_AC_HatchSettingsParam_FillSettings,
                   Resources.Resources.AC_HatchSettingsParam_AC_HatchSettingsParam_FillSettings,
                   Resources.Resources.AC_HatchSettingsParam_AC_HatchSettingsParam_Contains_a_collection_of_ARCHICAD_Fills_,
                   Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }
        #endregion

        #region Overriden fields, properties

        public override Guid ComponentGuid
        {
            // This GUID identifies the parameter in saved documents, so it must stay constant.
            get { return new Guid("{98C28EAD-DD96-401C-B2D5-E009F93A4CF5}"); }
        }

        protected override Bitmap Icon
        {
            get { return Resources.Resources.Param_Settings_Fill; }
        }
        #endregion
        /// <summary>
        /// The base class calls this factory when it needs a new empty item.
        /// </summary>
        protected override AC_HatchSettings InstantiateT()
        {
            return new AC_HatchSettings();
        }
    }
}
