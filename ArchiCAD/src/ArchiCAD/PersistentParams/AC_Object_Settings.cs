/*
 * Object settings parameter derived from AC_SettingsParam. The base supplies construction and the
 * trimmed menu, and this class names it and sets its guid and icon.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Object Settings Param.
    /// </summary>
    public sealed class AC_Object_Settings : AC_SettingsParam<Types.AC_Object_Settings>
    {
        /// <summary>
        /// The Object resource keys give the labels, and the two trailing arguments place it under
        /// ARCHICAD settings params.
        /// </summary>
        public AC_Object_Settings() : base(
                    Resources.Resources.AC_Settings_Object_Param_Name,
                    Resources.Resources.AC_Settings_Object_Param_Nickname,
                    Resources.Resources.AC_Settings_Object_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// Must stay constant for saved files to reload.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{0A0051E8-B434-48C8-95B6-25BAF829B616}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Object;
    }
}
