/*
 * Settings parameter for the curtain wall as a whole, kept apart from the frame, panel and scheme
 * params. It is configured through AC_SettingsParam.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// CurtainWall Settings Param.
    /// </summary>
    public sealed class AC_CurtainWall_Settings : AC_SettingsParam<Types.AC_CurtainWall_Settings>
    {
        /// <summary>
        /// Uses the plain CurtainWall resource keys, with no Frame, Panel or Scheme suffix.
        /// </summary>
        public AC_CurtainWall_Settings() : base(
                    Resources.Resources.AC_Settings_CurtainWall_Param_Name,
                    Resources.Resources.AC_Settings_CurtainWall_Param_Nickname,
                    Resources.Resources.AC_Settings_CurtainWall_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// A fixed guid lets saved documents reload this param type.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{1B87DE79-EF19-47C6-A2B3-6FCA4CF21CDB}"); } }

        /// <summary>
        /// Param_Settings_CW, used instead of the general settings icon from the base.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_CW;
    }
}
