/*
 * Shows a profile picker whose candidates appear either as large icons in a list or in a grid.
 * ViewChanged swaps the control held by middleTableLayout when a view button changes. The wall,
 * beam and column buttons cause both views to be rebuilt, and their states are saved as bits of
 * the chosen profile's SelectorFlags on closing.
 */
using System;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs {
    public partial class AC_Profile_Selector : AC_AttributeSelector<Base.AC_Profile> {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the preview for the current selection and repaints the list before the base load
        /// logic runs.
        /// </summary>
        protected void OnLoad(object sender, EventArgs e) {
            CreatePreview(Selected);
            ListView.Invalidate();
            base.OnLoad(sender, e);
        }
        /// <summary>
        /// Each type button sets its bit if checked and clears it otherwise, leaving other bits
        /// alone; e.g. with only BeamButton checked, Beam is set while Wall and Column are cleared.
        /// Without a selection nothing is written.
        /// </summary>
        protected void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (Selected != null) {
                if (WallButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_ProfileType.AC_ProfileType_Wall;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_ProfileType.AC_ProfileType_Wall;
                }
                if (BeamButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_ProfileType.AC_ProfileType_Beam;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_ProfileType.AC_ProfileType_Beam;
                }
                if (ColumnButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_ProfileType.AC_ProfileType_Column;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_ProfileType.AC_ProfileType_Column;
                }
            }
        }
        /// <summary>
        /// True places the ListView in large-icon mode in the layout's one cell, false places
        /// GridView there; the cell is emptied first so the two never overlap.
        /// </summary>
        private void ViewChanged(bool grid) {
            middleTableLayout.RemoveAll();
            if (grid) {
                middleTableLayout.Add(ListView, 0, 0);
                mLargeIconList = true;
                ListView.View = View.LargeIcon;
                PopulateListView();
                ListView.Visible = true;
                GridView.Visible = false;
            } else {
                middleTableLayout.Add(GridView, 0, 0);
                mLargeIconList = false;
                PopulateGridView();
                ListView.Visible = false;
                GridView.Visible = true;
            }
        }
        /// <summary>
        /// Keeps the view buttons exclusive: checking one unchecks the other, and unchecking the
        /// only checked one re-checks it.
        /// </summary>
        private void GridViewButton_CheckedStateChanged(object sender, EventArgs e) {
            if (GridViewButton.Checked) {
                ListViewButton.Checked = false;
                ViewChanged(true);
            } else if (!ListViewButton.Checked) {
                GridViewButton.Checked = true;
            }
        }
        private void ListViewButton_CheckedStateChanged(object sender, EventArgs e) {
            if (ListViewButton.Checked) {
                GridViewButton.Checked = false;
                ViewChanged(false);
            } else if (!GridViewButton.Checked) {
                ListViewButton.Checked = true;
            }
        }
        /// <summary>
        /// Rebuilds both views so neither is stale after a switch.
        /// </summary>
        private void Button_CheckedStateChanged(object sender, EventArgs e) {
            PopulateListView();
            PopulateGridView();
        }
    }
}
