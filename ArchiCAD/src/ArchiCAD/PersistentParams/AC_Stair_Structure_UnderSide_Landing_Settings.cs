/*
 * Settings parameter for the underside landing of a stair structure. Like its siblings, it derives
 * from AC_SettingsParam, which handles construction and menu behaviour, and it sets only its
 * resource labels, a fixed guid and an icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Stair Structure UnderSide Landing Settings Param.
    /// </summary>
    public sealed class AC_Stair_Structure_UnderSide_Landing_Settings : AC_SettingsParam<Types.AC_Stair_Structure_UnderSide_Landing_Settings>
    {
        /// <summary>
        /// The resource keys spell out the full Stair_Structure_UnderSide_Landing name; the
        /// category and subcategory are the shared settings ones.
        /// </summary>
        public AC_Stair_Structure_UnderSide_Landing_Settings() : base(
                    Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Name,
                    Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Nickname,
                    Resources.Resources.AC_Settings_Stair_Structure_UnderSide_Landing_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents identify this param by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{774779A8-2C66-43C6-B16D-A1B789992CE7}"); } }

        /// <summary>
        /// Draws ImageResources.ErrorIcon, not one of the Param_Settings images the other settings
        /// params use.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.ErrorIcon;
    }
}
