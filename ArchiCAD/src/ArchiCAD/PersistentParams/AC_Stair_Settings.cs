/*
 * Stair settings parameter. It is kept apart from the stair geometry param and inherits its
 * behaviour from AC_SettingsParam.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Stair Settings Param.
    /// </summary>
    public sealed class AC_Stair_Settings : AC_SettingsParam<Types.AC_Stair_Settings>
    {
        /// <summary>
        /// The Stair settings resource strings plus the shared category and subcategory are passed
        /// through.
        /// </summary>
        public AC_Stair_Settings() : base(
                    Resources.Resources.AC_Settings_Stair_Param_Name,
                    Resources.Resources.AC_Settings_Stair_Param_Nickname,
                    Resources.Resources.AC_Settings_Stair_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Must stay unchanged, because Grasshopper keys saved instances to it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{F889850F-F856-4B87-B8FC-EB76AB820906}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Stair;
    }
}
