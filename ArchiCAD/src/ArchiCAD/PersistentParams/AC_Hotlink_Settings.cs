using System;
using System.Drawing;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Types = ArchiCAD.Types;

namespace ArchiCAD.PersistentParams
{
    /// <summary>
    /// Param to obtain hotlink settings.
    /// </summary>
    public sealed class AC_Hotlink_Settings : AC_SettingsParam<Types.AC_Hotlink_Settings>
    {
        #region Properties (2)

        /// <summary>
        /// Saved documents and the component registry identify this parameter by this GUID;
        /// changing it breaks existing definitions, and it must differ from every other
        /// parameter's, including the text settings one.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{98A6ACBA-3B72-4E52-BA9C-E2ED961FF06D}");

        /// <summary>
        /// Icon to display in the UI
        /// </summary>
        protected override System.Drawing.Bitmap Icon => null;

        #endregion Properties
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AC_Hotlink_Settings" />class.
        /// </summary>
        public AC_Hotlink_Settings()
            : base(Resources.Resources.AC_Settings_Hotlink_Param_Name, Resources.Resources.AC_Settings_Hotlink_Param_Nickname,
                Resources.Resources.AC_Settings_Hotlink_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
        {
        }
        #endregion Constructors
    }
}
