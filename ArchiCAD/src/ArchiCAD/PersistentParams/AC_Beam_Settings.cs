/*
 * Beam settings parameter for Grasshopper. It inherits its menu behaviour from AC_SettingsParam
 * and adds only its labels, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Beam Settings Param.
    /// </summary>
    public sealed class AC_Beam_Settings : AC_SettingsParam<Types.AC_Beam_Settings>
    {
        /// <summary>
        /// Resource strings give the name, nickname and description, and the shared ARCHICAD
        /// category and settings subcategory decide where it is placed.
        /// </summary>
        public AC_Beam_Settings() : base(
                    Resources.Resources.AC_Settings_Beam_Param_Name,
                    Resources.Resources.AC_Settings_Beam_Param_Nickname,
                    Resources.Resources.AC_Settings_Beam_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper identifies saved instances by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{61F38029-CAD5-46E1-A425-4EFF22FEC8D8}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Beam;
    }
}
