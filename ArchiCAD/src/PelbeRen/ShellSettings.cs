/*
 * Shell settings type reporting SettingsTypeManaged.Shell and a fixed 1.0.0 version, adding no
 * fields.
 */
using GH_IO.Types;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class ShellSettings : ShellBaseSettings
    {
        /// <inheritdoc/>
        public override SettingsTypeManaged SettingsType => SettingsTypeManaged.Shell;

        public GH_Version Version => new GH_Version(1, 0, 0);

        public ShellSettings() { }
    }
}
