/*
 * Base Grasshopper goo wrapper for any ArchiCAD item, valid only while it holds a non-null Value.
 */
using ArchiCAD.Base;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Types
{
    public abstract class AC_Goo<T> : GH_Goo<T>, IAC_Goo
        where T : class, IAC_Item
    {
        protected AC_Goo()
        {
        }
        protected AC_Goo(T elem) : base(elem)
        {
        }
        public override bool IsValid => Value != null;
    }
}
