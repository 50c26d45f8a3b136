using System;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Represents a Composite AC_Database.
    /// </summary>
    [Serializable]
    [Obsolete]
    public sealed class AC_Composite
    {
        /// <summary>
        /// Represents a Compositesystem Component.
        /// </summary>
        [Serializable]
        [Obsolete]
        internal sealed class Component
        {
        }
    }
}
