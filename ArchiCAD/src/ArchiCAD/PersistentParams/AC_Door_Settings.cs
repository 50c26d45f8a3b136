/*
 * Door settings parameter. It is a thin subclass of AC_SettingsParam that supplies only its
 * labels, guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Door Settings Param.
    /// </summary>
    public sealed class AC_Door_Settings : AC_SettingsParam<Types.AC_Door_Settings>
    {
        /// <summary>
        /// Door resource strings plus the shared category and subcategory are wrapped by the base
        /// into an instance description.
        /// </summary>
        public AC_Door_Settings() : base(
                    Resources.Resources.AC_Settings_Door_Param_Name,
                    Resources.Resources.AC_Settings_Door_Param_Nickname,
                    Resources.Resources.AC_Settings_Door_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Saved definitions reference the param by this guid, so it must not change.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{19A2515D-E5B3-4EA1-BB5E-0AE08F1C6299}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Door;
    }
}
