/*
 * Hatch settings parameter built on AC_SettingsParam, whose constructor and menu overrides it
 * inherits.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Hatch Settings Param.
    /// </summary>
    public sealed class AC_Hatch_Settings : AC_SettingsParam<Types.AC_Hatch_Settings>
    {
        /// <summary>
        /// Passes the hatch name, nickname and description, then the shared ARCHICAD category and
        /// settings subcategory.
        /// </summary>
        public AC_Hatch_Settings() : base(
                    Resources.Resources.AC_Settings_Hatch_Param_Name,
                    Resources.Resources.AC_Settings_Hatch_Param_Nickname,
                    Resources.Resources.AC_Settings_Hatch_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Replaces Guid.Empty from the base.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{98C28EAD-DD96-401C-B2D5-E009F93A4CF5}"); } }

        /// <summary>
        /// The hatch param draws the fill icon, Param_Settings_Fill, since no icon is named after
        /// hatches.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Fill;
    }
}
