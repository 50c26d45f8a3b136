using PelbeRen.Resources;
using Grasshopper.Kernel;
using System;
using System.Drawing;

namespace PelbeRen
{
    /// <summary>
    /// Generated <see cref="AC_SettingsParam{T}"/> for the <see cref="AC_WallSettings"/> data.
    /// </summary>
    public sealed class AC_WallSettingsParam : AC_SettingsParam<AC_WallSettings>
    {
        /// <inheritdoc/>
        public AC_WallSettingsParam()
          : base(
                Resources.Resources.AC_WallSettingsParam_AC_WallSettingsParam_WallSettings,
                Resources.Resources.AC_WallSettingsParam_AC_WallSettingsParam_WallSettings,
                Resources.Resources.AC_WallSettingsParam_AC_WallSettingsParam_Contains_a_collection_of_ARCHICAD_Walls, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        { }

        /// <inheritdoc/>
        public override Guid ComponentGuid => new Guid("{607BFD80-0513-4A8B-AF99-2D60867B6DE8}");

        /// <inheritdoc/>
        protected override Bitmap Icon => Resources.Resources.Param_Settings_Wall;

        /// <inheritdoc/>
        protected override AC_WallSettings InstantiateT() => new AC_WallSettings();
    }
}
