/*
 * Shows a composite picker whose candidates appear either as large icons in a list or in a grid.
 * The two view buttons call ViewChanged, which swaps the control held by middleTableLayout and
 * repopulates it. The wall, slab, roof and shell buttons cause both views to be rebuilt. On
 * closing, their states are stored as bits of the chosen composite's SelectorFlags.
 */
using System;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs {
    public partial class AC_Composite_Selector : AC_AttributeSelector<Base.AC_Composite> {
        /// <summary>
        /// Frees designer-created components only on an explicit Dispose; components is null if the
        /// designer added none.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the preview for the current selection, then forces the grid to repaint, before
        /// the base load logic runs.
        /// </summary>
        protected void OnLoad(object sender, EventArgs e) {
            CreatePreview(Selected);
            GridView.Invalidate();
            base.OnLoad(sender, e);
        }
        /// <summary>
        /// Each type button maps to one bit: checked ORs it in, unchecked ANDs it out, leaving
        /// other bits intact; e.g. with Wall and Roof set and only WallButton checked, Wall stays
        /// and Roof, Slab and Shell are cleared. Without a selection nothing is written.
        /// </summary>
        protected void OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (Selected != null) {
                if (WallButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_Composite_Type.AC_CompositeType_Wall;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_Composite_Type.AC_CompositeType_Wall;
                }
                if (SlabButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_Composite_Type.AC_CompositeType_Slab;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_Composite_Type.AC_CompositeType_Slab;
                }
                if (RoofButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_Composite_Type.AC_CompositeType_Roof;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_Composite_Type.AC_CompositeType_Roof;
                }
                if (ShellButton.Checked) {
                    Selected.SelectorFlags |= (int)Base.AC_Composite_Type.AC_CompositeType_Shell;
                } else {
                    Selected.SelectorFlags &= ~(int)Base.AC_Composite_Type.AC_CompositeType_Shell;
                }
            }
        }
        /// <summary>
        /// When grid is true the ListView fills the single cell in large-icon mode, otherwise
        /// GridView does; the layout is emptied first so only one control occupies cell 0,0.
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
        /// Checking one view button unchecks the other; unchecking the only checked one re-checks
        /// it, so the user cannot turn both off.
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
        /// Rebuilds both views, so neither is stale when the user switches.
        /// </summary>
        private void Button_CheckedStateChanged(object sender, EventArgs e) {
            PopulateListView();
            PopulateGridView();
        }
    }
}
