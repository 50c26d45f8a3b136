/*
 * An element that also reports its shell kind as an AC_Shell_Type.
 */
using ArchiCAD.Model.Geometry;
using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    public interface IAC_Shell : IAC_Elem
    {
        AC_Shell_Type ShellType { get; }
    }
}
