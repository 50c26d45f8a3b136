/*
 * A curtain wall frame settings parameter. It gives GeneralSettings a GUID, an icon and localized
 * name, nickname, description and category strings, and adds no behavior of its own.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParameters.Settings
{
    public sealed class CurtainWall_Frame : GeneralSettings<global::ArchiCAD.Model.Settings.CurtainWall_Frame>
    {
        /// <summary>
        /// Grasshopper matches saved instances of this parameter by this GUID, so it must not be
        /// edited.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{7FC5924C-EA74-44E6-8712-B62123B31645}");
        protected override Bitmap Icon => ImageResources.Param_Settings_CWFrame;

        public CurtainWall_Frame() : base(
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Name,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Nickname,
            ArchiCAD.Resources.Resources.AC_Settings_CurtainWall_Frame_Param_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Setting_Params)
        {
        }
    }
}
