/*
 * Declares the connection-state contract that components share, and the library part parameter
 * flags.
 */
namespace ArchiCAD
{
    public interface IAC_Connection
    {
        bool IsConnectionEnabled { get; }
    }

    public enum LibPart_ParamFlag
    {
        /// <summary>
        /// Flags are distinct powers of two and can be combined bitwise; for example, Fixed |
        /// Hidden is 132.
        /// </summary>
        API_ParFlg_Child = 1,
        API_ParFlg_BoldName = 2,
        API_ParFlg_Fixed = 4,
        API_ParFlg_Unique = 8,
        API_ParFlg_SHidden = 16,
        API_ParFlg_Open = 32,
        API_ParFlg_Disabled = 64,
        API_ParFlg_Hidden = 128
    }
}

namespace ArchiCAD.Components
{
    public interface IAC_Component : IAC_Connection
    {
    }
}
