/*
 * Railing settings parameter. It is a separate class from the railing geometry param, and
 * AC_SettingsParam provides its behaviour.
 */
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino.Display;
using System;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Railing Settings Param.
    /// </summary>
    public sealed class AC_Railing_Settings : AC_SettingsParam<Types.AC_Railing_Settings>
    {
        /// <summary>
        /// The Railing settings resource keys and the shared settings subcategory are forwarded to
        /// the base.
        /// </summary>
        public AC_Railing_Settings() : base(
                    Resources.Resources.AC_Settings_Railing_Param_Name,
                    Resources.Resources.AC_Settings_Railing_Param_Nickname,
                    Resources.Resources.AC_Settings_Railing_Param_Description,
                    Resources.Resources.AC_ARCHICAD,
                    Resources.Resources.AC_Setting_Params)
        { }

        /// <summary>
        /// This guid must differ from the railing geometry param's guid, because Grasshopper keys
        /// saved instances to it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{8278C144-D188-44FC-A985-1C23035EA9D7}"); } }

        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Railing;
    }
}
