/*
 * Zone settings parameter. It is separate from the zone geometry param and gets its behaviour from
 * AC_SettingsParam.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Zone Settings Param.
    /// </summary>
    public sealed class AC_Zone_Settings : AC_SettingsParam<Types.AC_Zone_Settings>
    {
        /// <summary>
        /// The Zone settings resource keys and the shared subcategory go to the base constructor.
        /// </summary>
        public AC_Zone_Settings() : base(
                    Resources.Resources.AC_Settings_Zone_Param_Name,
                    Resources.Resources.AC_Settings_Zone_Param_Nickname,
                    Resources.Resources.AC_Settings_Zone_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// A stable guid lets Grasshopper reopen saved documents containing this param.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{6788EF83-5301-4269-A3F7-3D9B427136C8}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Zone;
    }
}
