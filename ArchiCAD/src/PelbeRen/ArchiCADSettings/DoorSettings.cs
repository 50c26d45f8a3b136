/*
 * Holds the door-specific values, both nullable so an unset value stays distinct from zero. It
 * also reports the Door settings type and the version that AC_DoorSettings serializes.
 */
using System;
using GrassHopperConnection;
using GH_IO.Serialization;

namespace PelbeRen.ArchiCADSettings
{
    public sealed class DoorSettings : GDLSettings
    {
        public double? SillHeight { get; set; }
        public int? AnchorPoint { get; set; }
        public override SettingsTypeManaged SettingsType
        {
            get { return SettingsTypeManaged.Door; }
        }
        /// <summary>
        /// Returns a new 1.0.0 instance on each get. AC_DoorSettings.Read reads fields only for
        /// major version 1, so a new major number needs a matching branch there.
        /// </summary>
        public GH_IO.Types.GH_Version Version
        {
            get
            {
                return new GH_IO.Types.GH_Version(1, 0, 0);
            }
        }
    }
}
