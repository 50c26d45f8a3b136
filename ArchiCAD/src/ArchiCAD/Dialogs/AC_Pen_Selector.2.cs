/*
 * Shows a pen picker whose load step builds the preview for the current selection and repaints the
 * pen grid before the base load runs.
 */
using System;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs {
    public partial class AC_Pen_Selector : AC_AttributeSelector<Base.AC_Pen> {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected void OnLoad(object sender, EventArgs e) {
            CreatePreview(Selected);
            mPenGridView.Invalidate();
            base.OnLoad(sender, e);
        }
    }
}
