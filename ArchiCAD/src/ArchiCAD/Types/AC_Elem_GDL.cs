/*
 * Abstract element goo for GDL-based elements. It limits the wrapped value to Base.IAC_Elem_GDL
 * types and marks the wrapper with IAC_Elem_GDL, while everything else comes from AC_Elem.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public abstract class AC_Elem_GDL<T> : AC_Elem<T>, IAC_Elem_GDL where T : class, Base.IAC_Elem_GDL
    {
        protected AC_Elem_GDL() { }

        protected AC_Elem_GDL ( T elem ) : base ( elem ) { }
    }
}
