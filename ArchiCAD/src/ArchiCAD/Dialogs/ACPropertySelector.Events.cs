/*
 * Keeps the grid columns proportioned as the dialog resizes, and closes the dialog with a false
 * result on cancel.
 */
using System;
using Eto.Forms;

namespace ArchiCAD.Dialogs {

  partial class ACPropertySelector : Dialog<bool> {
    void Handle_SizeChanged(object sender, EventArgs e) {
      // The flag stops re-entrant handling while column widths are being set.
      if(!isResizing) {
        isResizing = true;
        // Example: grid 528, check 50, button 50 gives 528-100-28=400, split 240 name and 160
        // item.
        double systemContentWidth = (mSystemGridView.Width - mSystemGridViewCheckColumn.Width - mSystemGridViewButtonColumn.Width) - 28;
        mSystemGridViewNameColumn.Width = (int)((systemContentWidth * 60) / 100);
        mSystemGridViewItemColumn.Width = (int)((systemContentWidth * 40) / 100);

        double propertyContentWidth = (mPropertyGridView.Width - mPropertyGridViewCheckColumn.Width - 28);
        mPropertyGridViewNameColumn.Width = (int)((propertyContentWidth * 60) / 100);
        mPropertyGridViewTypeColumn.Width = (int)((propertyContentWidth * 40) / 100);
        isResizing = false;
      }
    }
#region "OnButtonClicks"    

    /// <summary>
    /// Close(false) makes the dialog's bool result false.
    /// </summary>
    protected void OnCancelButtonClick(object sender, EventArgs args) {
      Close(false);
    }
    #endregion
  }

}
