/*
 * Stair structure settings whose Role, unlike IAC_Stair_Structure_Settings, can also be set.
 */
namespace ArchiCAD.Base.Settings
{
    public interface IAC_Type_Stair_Structure_Settings : IAC_Settings
    {
        AC_StairPartRole Role
        {
            get; set;
        }
    }
}
