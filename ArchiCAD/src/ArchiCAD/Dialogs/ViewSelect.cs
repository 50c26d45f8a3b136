/*
 * Declares the enumerations used by the dialogs: icon view sizes, sort order, library part
 * categories, parameter flags and parameter types.
 */
namespace ArchiCAD.Dialogs
{
    public enum View
    {
        LargeIcon, SmallIcon, ExtraSmallIcon
    }

    /// <summary>
    /// Each flag is a distinct bit, so flags can be combined; for example, Child with Open gives 1
    /// + 32 = 33.
    /// </summary>
    public enum LibPart_ParamFlag
    {
        API_ParFlg_Child = 1 << 0,
        API_ParFlg_BoldName = 1 << 1,
        API_ParFlg_Fixed = 1 << 2,
        API_ParFlg_Unique = 1 << 3,
        API_ParFlg_SHidden = 1 << 4,
        API_ParFlg_Open = 1 << 5,
        API_ParFlg_Disabled = 1 << 6,
        API_ParFlg_Hidden = 1 << 7
    }

    public enum SortOrder
    {
        None = 0,
        Ascending = 1,
        Descending = 2
    }

    public enum AC_LibPartCategory
    {
        Local = 1,
        Library = 2,
        BuiltIn = 3,
        Server = 4
    }

    public enum AC_LibParamType
    {
        Tooltip = 14,
        Section = 15
    }
}
