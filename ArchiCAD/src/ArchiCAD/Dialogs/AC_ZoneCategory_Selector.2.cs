/*
 * Zone category selector that fills its grid on load and scrolls to the first selected row before
 * running the base load handling.
 */
using System;
using System.Linq;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs {
  public class AC_ZoneCategory_Selector : AC_AttributeSelector<AC_ZoneCategory> {

    #region "Component Designer"

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion
    protected void OnLoad(object sender, EventArgs e) {
      PopulateSelector();
      mGridView.Invalidate();
      // First() throws on an empty sequence, so scrolling happens only when something is selected.
      if(mGridView.SelectedItems.Any()) {
        mGridView.ScrollToRow(mGridView.SelectedRows.First());
      }
      base.OnLoad(sender, e);
    }
  }
}
