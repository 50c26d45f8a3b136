/*
 * Three synchronization states, valued zero to two in declaration order.
 */
namespace ArchiCAD.Types
{
    public enum AC_Synchronized
    {
        /// <summary>
        /// Being zero, this is the default of unassigned fields.
        /// </summary>
        Not_Synchronized,
        Synchronizing,
        Synchronized,
    }
}
