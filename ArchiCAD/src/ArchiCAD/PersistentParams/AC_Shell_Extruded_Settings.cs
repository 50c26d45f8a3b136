/*
 * Extruded shell settings parameter. A sealed AC_SettingsParam subclass that sets only labels,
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
    /// Extruded Shell  Settings Param.
    /// </summary>
    public sealed class AC_Shell_Extruded_Settings : AC_SettingsParam<Types.AC_Shell_Extruded_Settings>
    {
        /// <summary>
        /// Shell_Extruded resource keys give the labels; the category and subcategory are shared
        /// with the other settings params.
        /// </summary>
        public AC_Shell_Extruded_Settings() : base(
                    Resources.Resources.AC_Settings_Shell_Extruded_Param_Name,
                    Resources.Resources.AC_Settings_Shell_Extruded_Param_Nickname,
                    Resources.Resources.AC_Settings_Shell_Extruded_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper identifies saved instances by this guid, so it must stay the same.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{5CC0AF80-3FFD-47F4-AD8B-344947FAC29C}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_ShellExtr;
    }
}
