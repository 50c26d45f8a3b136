/*
 * Goo-side reshapeable element contract whose polyline Shape can be read and replaced.
 */
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using ArchiCAD.Base;

namespace ArchiCAD.Types
{
    public interface IAC_Reshapeable : IAC_Elem, IAC_GeometricGoo
    {
        AC_PolylineCurve Shape { get; set; }
    }
}
