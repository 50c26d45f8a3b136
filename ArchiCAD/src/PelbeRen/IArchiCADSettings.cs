/*
 * Declares settings interfaces that expose element settings as managed connection types, plus
 * integer-coded curtain wall frame and panel kinds.
 */
using GH_IO.Serialization;
using GH_IO.Types;
using GrassHopperConnection;
using System;

namespace PelbeRen
{
    /// <summary>
    /// Represents an abstract interface for GenericSettings.
    /// </summary>
    public interface IGenericSettings
    {
        /// <summary>
        /// Kept apart from StructureType, which is readable and writable here while this flag is
        /// read-only.
        /// </summary>
        bool IsStructureTypeDefined { get; }
        ModelElemStructureType StructureType { get; set; }
        LayerAttributeManaged Layer { get; set; }
        PropertySettingsManaged PropertySettings { get; set; }
        SettingsFavoriteManaged Favorite { get; set; }
        SettingsTypeManaged SettingsType { get; }
        GH_Version Version { get; }
    }

    /// <summary>
    /// Represents an abstract interface for ShellBaseSettings.
    /// </summary>
    public interface IShellBaseSettings : IGenericSettings
    {
        /// <summary>
        /// Nullable, so an implementer can leave flip and thickness without a value.
        /// </summary>
        bool? Flipped { get; set; }
        double? Thickness { get; set; }
        CompositeAttributeManaged Composite { get; set; }
        BuildingMaterialAttributeManaged BuildingMaterial { get; set; }
    }
}

namespace PelbeRen.ArchiCADSettings
{
    /// <summary>
    /// Represents an abstract interface for GDLSettings.
    /// </summary>
    public interface IGDLSettings : IGenericSettings
    {
        LibPartManaged LibPart { get; set; }
    }

    /// <summary>
    /// Values are explicit, zero to three, so members can be reordered without changing their
    /// numbers.
    /// </summary>
    public enum AC_CwFrameType
    {
        CW_Frame_Invisible = 0,
        CW_Frame_Generic = 1,
        CW_Frame_ButtGlazed = 2,
        CW_Frame_GDL = 3
    }

    public enum AC_CwPanelType
    {
        CW_Panel_Generic = 0,
        CW_Panel_GDL = 1
    }
}
