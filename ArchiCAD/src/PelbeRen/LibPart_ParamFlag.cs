/*
 * Library part parameter flags as distinct powers of two, so several can be combined by bitwise
 * OR.
 */
namespace PelbeRen
{
    // This need when set LibPart values.
    public enum LibPart_ParamFlag
    {
        API_ParFlg_Child = 1,
        API_ParFlg_BoldName = 2,
        API_ParFlg_Fixed = 4,
        API_ParFlg_Unique = 8,
        API_ParFlg_SHidden = 16,
        API_ParFlg_Open = 32,
        API_ParFlg_Disabled = 64,
        API_ParFlg_Hidden = 128,
    }
}
