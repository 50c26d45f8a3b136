using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen
{
    /// <summary>
    /// Base class for all shell settings which has common settings. 
    /// These are the common setting parameters for shell base types in ARCHICAD (curtain walls, wall,roof,shell,etc.)
    /// </summary>
    public abstract class ShellBaseSettings : GenericSettings, IShellBaseSettings
    {
        #region Properties
        /// <summary>
        /// Null means not specified, as opposed to false or zero.
        /// </summary>
        public bool? Flipped { get; set; }
        public double? Thickness { get; set; }
        public CompositeAttributeManaged Composite { get; set; }
        public BuildingMaterialAttributeManaged BuildingMaterial { get; set; }
        /// <summary>
        /// Uses new to hide the base property, so the version read depends on the static type;
        /// Write through IGenericSettings gets the interface binding.
        /// </summary>
        public new GH_Version Version => new GH_Version(1, 0, 0);
        #endregion

        #region Constructor
        protected ShellBaseSettings()
        {
        }
        #endregion
    }
}
