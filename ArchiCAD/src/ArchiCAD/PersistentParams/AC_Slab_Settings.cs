/*
 * Slab settings parameter. A thin AC_SettingsParam subclass that sets its labels, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Slab Settings Param.
    /// </summary>
    public sealed class AC_Slab_Settings : AC_SettingsParam<Types.AC_Slab_Settings>
    {
        /// <summary>
        /// The Slab resource strings and the shared category and subcategory are wrapped by the
        /// base into an instance description.
        /// </summary>
        public AC_Slab_Settings() : base(
                    Resources.Resources.AC_Settings_Slab_Param_Name,
                    Resources.Resources.AC_Settings_Slab_Param_Nickname,
                    Resources.Resources.AC_Settings_Slab_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved documents refer to this param by this guid.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{B8FBE758-CA0B-47C4-86FA-A25652877C0B}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Slab;
    }
}
