/*
 * Curtain wall frame kinds, numbered implicitly from Invisible (0) to Gdl (3).
 */
namespace ArchiCAD.Base
{
    public enum AC_CurtainWall_Frame_Type
    {
        AC_Invisible,
        AC_Generic,
        AC_ButtGlazed,
        AC_Gdl
    };
}
