/*
 * Declares an empty finalizer for the dialog; it performs no cleanup.
 */
using Eto.Forms;

namespace ArchiCAD.Dialogs {

  partial class ACPropertySelector : Dialog<bool> {
    ~ACPropertySelector() {
    }
  }
}
