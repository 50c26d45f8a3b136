/*
 * Anything that carries a mutable list of runtime messages.
 */
using System.Collections.Generic;

namespace ArchiCAD.Base
{
    public interface IAC_Item
    {
        List<AC_RuntimeMessage> RunTimeMessages { get; }
    }
}
