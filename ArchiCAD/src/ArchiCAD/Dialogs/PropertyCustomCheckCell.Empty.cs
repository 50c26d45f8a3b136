/*
 * A CustomCell subclass whose constructor adds nothing to the base cell.
 */
using Eto.Forms;

namespace ArchiCAD.Dialogs {
  internal class PropertyCustomCheckCell : CustomCell {
    public PropertyCustomCheckCell() {
    }
  }
}
