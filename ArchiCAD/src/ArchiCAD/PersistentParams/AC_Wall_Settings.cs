/*
 * Wall settings parameter. It derives from AC_SettingsParam and sets only its labels, guid and
 * icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Wall Settings Param.
    /// </summary>
    public sealed class AC_Wall_Settings : AC_SettingsParam<Types.AC_Wall_Settings>
    {
        /// <summary>
        /// The Wall settings resource keys and the shared settings subcategory are passed to the
        /// base.
        /// </summary>
        public AC_Wall_Settings() : base(
                    Resources.Resources.AC_Settings_Wall_Param_Name,
                    Resources.Resources.AC_Settings_Wall_Param_Nickname,
                    Resources.Resources.AC_Settings_Wall_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Must differ from the wall geometry param's guid and stay fixed across saves.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{607BFD80-0513-4A8B-AF99-2D60867B6DE8}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Wall;
    }
}
