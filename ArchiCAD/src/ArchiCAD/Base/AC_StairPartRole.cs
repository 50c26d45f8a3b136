/*
 * Stair part roles: NoRole is -1, so Flight is 0 and Landing 1.
 */
namespace ArchiCAD.Base
{
    public enum AC_StairPartRole
    {
        NoRole = -1,
        Flight,
        Landing
    };
}
