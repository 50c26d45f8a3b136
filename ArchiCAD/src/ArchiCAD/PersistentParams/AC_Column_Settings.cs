/*
 * Column settings parameter. Only labels, identity and icon are set here; everything else comes
 * from AC_SettingsParam.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Column Settings Param.
    /// </summary>
    public sealed class AC_Column_Settings : AC_SettingsParam<Types.AC_Column_Settings>
    {
        /// <summary>
        /// The five strings are forwarded in order: name, nickname, description, category and
        /// subcategory. The base packs them into a GH_InstanceDescription.
        /// </summary>
        public AC_Column_Settings() : base(
                    Resources.Resources.AC_Settings_Column_Param_Name,
                    Resources.Resources.AC_Settings_Column_Param_Nickname,
                    Resources.Resources.AC_Settings_Column_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved definitions refer to this param by this value, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{C7BBA820-45C8-4664-8E1D-756F909C96FF}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Column;
    }
}
