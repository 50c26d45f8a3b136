using System;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Represents a LineType.
    /// </summary>
    [Serializable]
    [Obsolete]
    public sealed class AC_LineType
    {
        /// <summary>
        /// Represents a dash of a Linetype.
        /// </summary>
        [Serializable]
        [Obsolete]
        internal sealed class Dash
        {
        }

        /// <summary>
        /// Represents a symbol of a Linetype's dash.
        /// </summary>
        [Serializable]
        [Obsolete]
        internal sealed class Symbol
        {
        }

    }
}
