/*
 * Two-state dialog outcomes, declared three times across two namespaces, each with Ok as 0 and
 * Cancel as 1.
 */
namespace ArchiCAD.UI
{
    public enum ModalResult
    {
        Ok,
        Cancel
    }
}

namespace ArchiCAD.Dialogs
{
    public enum AC_Selector_Result
    {
        Ok,
        Cancel,
    }

    public enum SelectorResult
    {
        Ok,
        Cancel,
    }
}
