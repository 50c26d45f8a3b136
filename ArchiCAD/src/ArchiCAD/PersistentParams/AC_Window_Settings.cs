/*
 * Window settings parameter. It is a thin AC_SettingsParam subclass with its own labels, identity
 * and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Window Settings Param.
    /// </summary>
    public sealed class AC_Window_Settings : AC_SettingsParam<Types.AC_Window_Settings>
    {
        /// <summary>
        /// The Window settings resource strings and the shared category and subcategory are
        /// forwarded.
        /// </summary>
        public AC_Window_Settings() : base(
                    Resources.Resources.AC_Settings_Window_Param_Name,
                    Resources.Resources.AC_Settings_Window_Param_Nickname,
                    Resources.Resources.AC_Settings_Window_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper reloads saved instances by matching this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{B835DA0B-35FC-4674-B954-D51211A2B928}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Window;
    }
}
