/*
 * Stair structure kinds: No_Structure is -1, then Stringers 0 through Cantilevered 3.
 */
namespace ArchiCAD.Base
{
    public enum AC_Stair_Structure_Type
    {
        AC_Stair_No_Structure = -1,
        AC_Stair_Stringers,
        AC_Stair_Monolithic,
        AC_Stair_Beam,
        AC_Stair_Cantilevered
    };
}
