/*
 * Shows a dialog that builds a tree of navigator items from their parent Guid links. Items that
 * are not valid types are kept only when some descendant is valid. Choosing a valid node enables
 * Select and sets the inherited Selected. Choosing any other node clears Selected and disables
 * Select.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public class AC_NavigatorItem_Selector : AC_Selector<AC_NavigatorItem>
	{
		private System.ComponentModel.IContainer components = null;

		//dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.mTreeView = new System.Windows.Forms.TreeView();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.mTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTreeView.Dock = System.Windows.Forms.DockStyle.Top;
			this.mTreeView.Location = new System.Drawing.Point(0, 0);
			this.mTreeView.Name = "mTreeView";
			this.mTreeView.Size = new System.Drawing.Size(175, 270);
			this.mTreeView.TabIndex = 0;
			this.mTreeView.HideSelection = false;
			this.mTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.NavigatorTreeView_AfterSelect);
			this.mTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			//
			//OKbutton
			//
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Location = new System.Drawing.Point(90, 280);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
			//
			//CancelButton
			//
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.Location = new System.Drawing.Point(10, 280);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 1;
			this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			//
			//ACViewPointSelector
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(175, 310);
			this.MinimumSize = new System.Drawing.Size(175, 310);
			this.ControlBox = false;
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.Controls.Add(this.mTreeView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Text = string.Empty;
			this.Name = "ACViewPoints";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.ResumeLayout(false);
		}
		#endregion

		#region Private variables

		private System.Windows.Forms.TreeView mTreeView;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelButton;

		#endregion

		#region Constructors

		public AC_NavigatorItem_Selector(List<AC_NavigatorItem> navItems, AC_NavigatorItem selected = null) : base (navItems, selected, true)
		{
			InitializeComponent();

			PopulateSelector();
		}
		#endregion

		#region Private functions

		/// <summary>
		/// Recurses through children, meaning items whose ParentGuid equals this Guid. If invalid A
		/// has invalid child B with valid child C, then C makes B good and B makes A good.
		/// </summary>
		private bool IsItGood(AC_NavigatorItem item)
		{
			if (item.IsValidType)
				return true;

			return mItems.Where(t => t.ParentGuid.Equals(item.Guid)).Any(IsItGood);
		}

		#endregion

		#region eventhandlers

		void NavigatorTreeView_AfterSelect(object sender, TreeViewEventArgs args)
		{
			var item = (AC_NavigatorItem) args.Node.Tag;
			if (item.IsValidType)
			{
				mSelectButton.Enabled = true;
				Selected = item;
			}
			else
			{
				mSelectButton.Enabled = false;
				Selected = null;
			}
		}

		#endregion

		#region Populate selector

		void PopulateSelector()
		{
			foreach (var item in mItems) {
				if (!IsItGood(item)) continue;
				// Nodes are keyed by their own Guid string, so children can find them at any
				// depth. If no node with the parent's key exists yet, for example a root item or a
				// child listed before its parent, the item is added at top level.
				var nodes = mTreeView.Nodes.Find(item.ParentGuid.ToString(), true);
				var treeNode = nodes.Length == 0 ? mTreeView.Nodes.Add(item.Guid.ToString(), item.UiId + " " + item.Name) : nodes[0].Nodes.Add(item.Guid.ToString(), item.UiId + " " + item.Name);
				treeNode.Tag = item;
				if (Selected == null || !Selected.Equals(item)) continue;
				mTreeView.SelectedNode = treeNode;
				treeNode.EnsureVisible();
			}
		}

		#endregion
	}
}
