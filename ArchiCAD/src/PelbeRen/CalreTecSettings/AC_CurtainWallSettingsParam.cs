using System;
using Grasshopper.Kernel;

namespace PelbeRen.CalreTecSettings
{
    /// <summary>
    /// Provides functionality for managing Curtain Wall settings.
    /// </summary>
    public sealed class AC_CurtainWallSettingsParam : GH_Param<AC_CurtainWallSettings>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public AC_CurtainWallSettingsParam()
            : base(Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
                Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_S,
                Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
                Resources.Resources.AC_CALRETEC,
                Resources.Resources.AC_Parameters,
                GH_ParamAccess.item)
        {
        }

        /// <summary>
        /// Gets the component ID.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                // This identifier must stay fixed so saved definitions can still find this
                // parameter.
                return new Guid("{1B87DE79-EF19-47C6-A2B3-6FCA4CF21CDB}");
            }
        }

        /// <summary>
        /// Gets the component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.Param_Settings_CW;
            }
        }

        /// <summary>
        /// Gets the component type name.
        /// </summary>
        public override string TypeName
        {
            get
            {
                // The type name shown to users is the parameter's display name.
                return this.Name;
            }
        }

        /// <summary>
        /// Hide this component.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden from the toolbar; it is meant to be created through components rather
                // than placed by hand.
                return GH_Exposure.hidden;
            }
        }
    }
}
