using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen
{
    /// <summary>
    /// Settings for extruded shell. These are the common setting parameters for extruded shell type in ARCHICAD.
    /// </summary>
    public sealed class ExtShellSettings : ShellBaseSettings
    {
        #region Properties
        /// <summary>
        /// Null means not specified for each angle.
        /// </summary>
        public double? DistortionAng { get; set; }
        public double? BegPlaneTilt { get; set; }
        public double? EndPlaneTilt { get; set; }
        public override SettingsTypeManaged SettingsType => SettingsTypeManaged.ExtendedShellSettings;
        /// <summary>
        /// Hides the inherited Version in the same way, so what is seen depends on the static type.
        /// </summary>
        public new GH_Version Version => new GH_Version(1, 0, 0);
        #endregion

        #region Constructor
        public ExtShellSettings()
        {
        }
        #endregion
    }
}
