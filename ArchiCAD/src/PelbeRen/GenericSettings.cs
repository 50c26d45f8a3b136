using System;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

// ReSharper disable once CheckNamespace
namespace PelbeRen
{
    /// <summary>
    /// Base class for settings which handles the stuctureType and has a layer parameter. 
    /// Those are the common setting parameters for shell base types (curtain walls, walls, roofs, shells, etc.).
    /// </summary>
    public abstract class GenericSettings : IGenericSettings
    {
        #region Properties
        public abstract SettingsTypeManaged SettingsType { get; }
        public ModelElemStructureType StructureType { get; set; }
        public LayerAttributeManaged Layer { get; set; }
        public PropertySettingsManaged PropertySettings { get; set; }
        public SettingsFavoriteManaged Favorite { get; set; }
        /// <summary>
        /// A fixed settings format version; AC_SettingsGoo.Read accepts only major 1.
        /// </summary>
        public GH_Version Version => new GH_Version(1, 0, 0);
        #endregion

        #region Methods
        /// <summary>
        /// Returns true if the structure type is set. (Default is undefined)
        /// </summary>
        public bool IsStructureTypeDefined => StructureType != ModelElemStructureType.Undefined;
        #endregion

        #region Constructor
        protected GenericSettings()
        {
            // Undefined is the default, meaning no structure type was chosen.
            StructureType = ModelElemStructureType.Undefined;
        }
        #endregion
    }
}
