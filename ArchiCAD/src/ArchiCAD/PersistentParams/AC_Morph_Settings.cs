/*
 * Morph settings parameter. It only fills in the resources, guid and icon that AC_SettingsParam
 * needs.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Morph Settings Param.
    /// </summary>
    public sealed class AC_Morph_Settings : AC_SettingsParam<Types.AC_Morph_Settings>
    {
        /// <summary>
        /// Morph strings for name, nickname and description go to the base in that order, followed
        /// by category and subcategory.
        /// </summary>
        public AC_Morph_Settings() : base(
                    Resources.Resources.AC_Settings_Morph_Param_Name,
                    Resources.Resources.AC_Settings_Morph_Param_Nickname,
                    Resources.Resources.AC_Settings_Morph_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper relies on this guid to reopen saved documents containing the param.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{DC8D8D56-AB7C-495E-87E8-3CCB6246DFF0}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Morph;
    }
}
