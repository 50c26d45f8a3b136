/*
 * Contract for get commands: each one reports its kind as an AC_Command_Get_Type.
 */
namespace ArchiCAD.Commands.Get
{
    public interface IAC_Command_Get {
        AC_Command_Get_Type Type
        {
            get;
        }
    };
}
