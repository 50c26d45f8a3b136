/*
 * Roof settings parameter. It gets its behaviour from AC_SettingsParam and fixes its own labels,
 * guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Roof Settings Param.
    /// </summary>
    public sealed class AC_Roof_Settings : AC_SettingsParam<Types.AC_Roof_Settings>
    {
        /// <summary>
        /// The Roof resource strings go to the base, which wraps them with the category and
        /// subcategory.
        /// </summary>
        public AC_Roof_Settings() : base(
                    Resources.Resources.AC_Settings_Roof_Param_Name,
                    Resources.Resources.AC_Settings_Roof_Param_Nickname,
                    Resources.Resources.AC_Settings_Roof_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Must remain unchanged for saved definitions to reload.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{898BD58B-19AC-4B79-A593-8B5E05801FCB}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Roof;
    }
}
