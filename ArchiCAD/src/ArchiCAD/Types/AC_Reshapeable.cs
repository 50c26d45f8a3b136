/*
 * Abstract element goo for reshapeable elements such as hatch, roof and slab. It limits the
 * wrapped value to Base.IAC_Reshapeable and marks the wrapper with IAC_Reshapeable.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public abstract class AC_Reshapeable<T> : AC_Elem<T>, IAC_Reshapeable where T : class, Base.IAC_Reshapeable
    {
        protected AC_Reshapeable () { }

        protected AC_Reshapeable ( T elem ) : base ( elem ) { }
    }
}
