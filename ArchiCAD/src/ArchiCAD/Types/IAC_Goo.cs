/*
 * Grasshopper goo that also exposes its runtime messages as a read-only sequence.
 */
using ArchiCAD.Base;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using System.Collections.Generic;

namespace ArchiCAD.Types
{
    public interface IAC_Goo : IGH_Goo
    {
        IEnumerable<AC_RuntimeMessage> RunTimeMessages { get; }
    }
}
