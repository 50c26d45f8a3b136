using System;
using Grasshopper.Kernel;
using ArchiCAD.Resources;
using Types = ArchiCAD.Types;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Param to obtain text settings.
    /// </summary>
    public sealed class AC_Text_Settings : AC_SettingsParam<Types.AC_Text_Settings>
    {
        #region Properties (2)

        /// <summary>
        /// Saved documents and the component registry identify this parameter by this GUID;
        /// changing it breaks existing definitions, and it must differ from every other
        /// parameter's, including the hotlink settings one.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{6E7CC6CF-E329-402C-A8C5-416A8D23CBDA}");

        /// <summary>
        /// Icon to display in the UI
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Param_Settings_Spline;

        #endregion Properties
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Text_Settings" />class.
        /// </summary>
        public AC_Text_Settings()
            : base(Resources.Resources.AC_Settings_Text_Param_Name, Resources.Resources.AC_Settings_Text_Param_Nickname,
                Resources.Resources.AC_Settings_Text_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }
        #endregion Constructors
    }
}
