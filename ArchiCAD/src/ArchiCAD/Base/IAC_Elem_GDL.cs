/*
 * An element that also exposes an AC_LibPart through LibPart.
 */
using GH_IO.Serialization;

namespace ArchiCAD.Base
{
    public interface IAC_Elem_GDL : IAC_Elem
    {
        AC_LibPart LibPart { get; }
    }
}
