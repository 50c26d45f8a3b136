/*
 * Curtain wall frame settings parameter. It derives from AC_SettingsParam and differs from its
 * siblings only in its resources, guid and frame icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// CurtainWall Frame Settings Param.
    /// </summary>
    public sealed class AC_CurtainWall_Frame_Settings : AC_SettingsParam<Types.AC_CurtainWall_Frame_Settings>
    {
        /// <summary>
        /// Labels come from the CurtainWall_Frame resource keys. The category and subcategory are
        /// the ones every settings param here shares.
        /// </summary>
        public AC_CurtainWall_Frame_Settings() : base(
                    Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Name,
                    Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Nickname,
                    Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Overrides the base Guid.Empty. Grasshopper matches saved instances to this class by this
        /// guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{7FC5924C-EA74-44E6-8712-B62123B31645}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_CWFrame;
    }
}
