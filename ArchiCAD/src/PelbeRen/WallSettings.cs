/*
 * Data holder for wall settings with nullable numeric fields, where null means unset, plus
 * composite, profile and building material attributes. It reports SettingsTypeManaged.Wall and a
 * fixed version of 1.0.0. AC_WallSettings serialises it, storing each null as a false "Is…Defined"
 * flag.
 */
using GH_IO.Types;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class WallSettings : GenericSettings
    {
        public int? WallType { get; set; }

        public int? ProfileType { get; set; }

        public double? Height { get; set; }

        public double? Thickness { get; set; }

        public double? ThicknessTrapezoid { get; set; }

        public double? OutsideSlantAngle { get; set; }

        public double? InsideSlantAngle { get; set; }

        public CompositeAttributeManaged Composite { get; set; }

        public ProfileAttributeManaged Profile { get; set; }

        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }

        /// <inheritdoc/>
        public override SettingsTypeManaged SettingsType => SettingsTypeManaged.Wall;

        public GH_Version Version => new GH_Version(1, 0, 0);

        public WallSettings() { }
    }
}
