/*
 * Empty serializable placeholder type, marked obsolete, with no members.
 */
using System;

namespace ArchiCAD.Base
{
    [Serializable]
    [Obsolete]
    public sealed class AC_Favorite
    {
    }
}
