/*
 * Abstract goo base for settings types. It limits the wrapped value to Base.IAC_Settings and
 * displays values by their type name.
 */
using JetBrains.Annotations;

using Grasshopper.Kernel.Types;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Types
{
    public abstract class AC_Settings<T> : AC_Goo<T>, IAC_Settings where T : class, Base.IAC_Settings
    {
        protected AC_Settings () { }

        protected AC_Settings ( T elem ) : base ( elem ) { }


        /// <summary>
        /// Because TypeName is virtual, a beam settings value prints as its own beam settings
        /// resource name.
        /// </summary>
        public override string ToString ()
        {
            return TypeName;
        }
    }
}
