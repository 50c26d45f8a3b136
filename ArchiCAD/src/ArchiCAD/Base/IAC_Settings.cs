/*
 * Settings contracts for elements: every IAC_Settings exposes a favorite, a layer and a read-only
 * property settings manager. The derived interfaces add a library part, shell material, composite,
 * flip and thickness values, or read-only stair structure data.
 */
namespace ArchiCAD.Base
{
    public interface IAC_Settings : IAC_Item
    {
        AC_Favorite Favorite
        {
            get; set;
        }

        AC_Layer Layer
        {
            get; set;
        }

        AC_PropertySettingsManager PropertySettingsManager
        {
            get;
        }
    }

    public interface IAC_Settings_GDL : IAC_Settings
    {
        AC_LibPart LibPart
        {
            get; set;
        }
    }

    public interface IAC_Shell_Settings : IAC_Settings
    {
        AC_BuildingMaterial BuildingMaterial
        {
            get; set;
        }

        AC_Composite Composite
        {
            get; set;
        }

        /// <summary>
        /// Both bool? and double? let a settings object hold null here instead of a value.
        /// </summary>
        bool? Flipped
        {
            get; set;
        }

        double? Thickness
        {
            get; set;
        }
    }

    /// <summary>
    /// Element-side counterpart of IAC_Stair_Structure_Settings with the same two read-only
    /// members, but it derives from IAC_Elem rather than IAC_Settings.
    /// </summary>
    public interface IAC_Stair_Structure : IAC_Elem
    {
        AC_Stair_Structure_Type? StructureType
        {
            get;
        }

        AC_StairPartRole Role
        {
            get;
        }
    }

    public interface IAC_Stair_Structure_Settings : IAC_Settings
    {
        AC_Stair_Structure_Type? StructureType
        {
            get;
        }

        AC_StairPartRole Role
        {
            get;
        }
    }
}
