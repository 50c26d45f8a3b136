/*
 * Grasshopper-side element goo, distinct from Base.IAC_Elem, that also reports whether it is
 * deconstructed.
 */
using ArchiCAD.Base;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public interface IAC_Elem : IAC_GeometricGoo
    {
        bool IsDeconstructed { get; }
    }
}
