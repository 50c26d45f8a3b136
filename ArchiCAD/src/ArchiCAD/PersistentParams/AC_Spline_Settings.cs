/*
 * Spline settings parameter. It is separate from the spline geometry param and is configured
 * through AC_SettingsParam.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Spline Settings Param.
    /// </summary>
    public sealed class AC_Spline_Settings : AC_SettingsParam<Types.AC_Spline_Settings>
    {
        /// <summary>
        /// The Spline settings resource keys and the shared subcategory are forwarded to the base.
        /// </summary>
        public AC_Spline_Settings() : base(
                    Resources.Resources.AC_Settings_Spline_Param_Name,
                    Resources.Resources.AC_Settings_Spline_Param_Nickname,
                    Resources.Resources.AC_Settings_Spline_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Grasshopper matches saved instances by this guid, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{EE68BBBA-A623-43A7-8B40-5E7CBA18EC92}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Spline;
    }
}
