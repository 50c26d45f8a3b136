/*
 * Polyline settings parameter. A minimal AC_SettingsParam subclass that supplies only labels,
 * identity and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Polyline Settings Param.
    /// </summary>
    public sealed class AC_Polyline_Settings : AC_SettingsParam<Types.AC_Polyline_Settings>
    {
        /// <summary>
        /// The Polyline resource strings and the shared category and subcategory are forwarded
        /// unchanged to the base constructor.
        /// </summary>
        public AC_Polyline_Settings() : base(
                    Resources.Resources.AC_Settings_Polyline_Param_Name,
                    Resources.Resources.AC_Settings_Polyline_Param_Nickname,
                    Resources.Resources.AC_Settings_Polyline_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// This guid replaces the base Guid.Empty so the param can be told apart in saved
        /// definitions.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{F129B3DC-A1C5-418A-B6D5-ABFCF41CB900}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Polyline;
    }
}
