/*
 * Shows a material picker that on load fills the grid, builds the preview for the selection and
 * scrolls the first selected row into view.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs {
    public partial class AC_Material_Selector : AC_AttributeSelector<Base.AC_Material> {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        protected void OnLoad(object sender, EventArgs e) {
            // Filling the grid first means the selection exists before it is checked.
            PopulateGridView();
            CreatePreview(Selected);
            mMaterialGridView.Invalidate();
            if (mMaterialGridView.SelectedItems.Any()) {
                mMaterialGridView.ScrollToRow(mMaterialGridView.SelectedRows.First());
            }
            base.OnLoad(sender, e);
        }
    }
}
