/*
 * Wraps a classification so a list shows its Name; ToString throws when Value is null.
 */
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
    public class CategoryItem
    {
        public  AC_ElemClassification   Value   { get; set; }
        public  override string         ToString()
        {
            return Value.Name;
        }
    }
}
