/*
 * Releases designer components on disposal and shares the selected property list with the
 * assembly.
 */
using System.Collections.Generic;
using ArchiCAD.Base;
using Eto.Forms;

namespace ArchiCAD.Dialogs {
  public partial class ACPropertySelector : Dialog<bool> {

    #region "Component Designer"

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion
#region "Properties"
    /// <summary>
    /// Returns the field's list reference itself, so callers change the dialog's own list.
    /// </summary>
    internal List<AC_Property_AC21> SelectedProperties => mSelectedProperties;

    #endregion
  }
}
