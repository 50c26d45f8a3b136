/*
 * Holds the revolved shell values, each nullable so that null means not set, and reports its
 * settings type and the version AC_RevShellSettings stores when saving.
 */
using GH_IO.Serialization;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class RevShellSettings : ShellBaseSettings
    {
        // Properties.
        public double? RevAng { get; set; }
        public double? BegAngle { get; set; }
        public double? DistortionAng { get; set; }
        public Point2DManaged DistortionVec { get; set; }
        public override SettingsTypeManaged SettingsType => SettingsTypeManaged.AC_SettingsRevolvedShell;
        public GH_IO.Types.GH_Version Version => new GH_IO.Types.GH_Version(1, 0, 0);
    }

}
