/*
 * Names four goo error states; None, being first, is the default zero value.
 */
namespace ArchiCAD.Types
{
    public enum AC_Goo_Error
    {
        None       ,
        Null       ,
        Not_Valid  ,
        Preview
    }
}
