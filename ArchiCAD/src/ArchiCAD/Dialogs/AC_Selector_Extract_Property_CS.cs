/*
 * Part of a dialog that returns a bool. It releases its component container on dispose, exposes
 * the chosen properties, splits the grid's free width between the name and type columns, and
 * closes with false on cancel.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
	public partial class AC_Selector_Extract_Property : Dialog<bool>
	{
		[System.Diagnostics.DebuggerStepThrough()]
		protected override void Dispose (bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose ();
			}
			base.Dispose (disposing);
		}
		internal List<AC_Property_AC21> SelectedProperties {
			get { return this.mSelectedProperties; }
		}
		~AC_Selector_Extract_Property ()
		{
		}
		private void Handle_SizeChanged (object sender, EventArgs e)
		{
			// The isResizing flag stops re-entry if setting the column widths raises another size
			// change.
			if (!isResizing) {
				isResizing = true;
				int availableWidth = this.mPropertyGridView.Width;
				availableWidth -= this.mPropertyGridViewCheckColumn.Width;
				// The fixed 28 is taken off as margin. Example: a 400-wide grid with a 32-wide
				// check column leaves 340, so name gets 204 and type gets 136.
				availableWidth -= 28;
				this.mPropertyGridViewNameColumn.Width = availableWidth * 60 / 100; // 60%
				this.mPropertyGridViewTypeColumn.Width = availableWidth * 40 / 100; // 40%
				isResizing = false;
			}
		}
		protected void OnCancelButtonClick (object sender, System.EventArgs args)
		{
			this.Close (false);
		}
	}
}
