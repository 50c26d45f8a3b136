/*
 * Shows a dialog that lists stories in three columns (index, name, elevation) and lets the user
 * select several. The constructor hands the list and the preselected stories to the base class,
 * builds the controls and marks matching rows. Each selection change rebuilds the inherited
 * SelectedItems list from the selected rows. Column widths cannot be dragged and are rescaled with
 * the form.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
	public class AC_StoryItem_Selector : AC_Selector<AC_StoryItem>
	{
		private System.ComponentModel.IContainer components = null;

		//dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.mListView = new System.Windows.Forms.ListView();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.mHeader1 = new System.Windows.Forms.ColumnHeader();
			this.mHeader2 = new System.Windows.Forms.ColumnHeader();
			this.mHeader3 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHeader1,
            this.mHeader2,
            this.mHeader3});
			this.mListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.mListView.Location = new System.Drawing.Point(0, 0);
			this.mListView.Name = "mListView";
			this.mListView.Size = new System.Drawing.Size(320, 195);
			this.mListView.TabIndex = 0;
			this.mListView.FullRowSelect = true;
			this.mListView.View = System.Windows.Forms.View.Details;
			this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.HideSelection = false;
			this.mListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
			this.mListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView__ColumnWidthChanging);
			this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			//
			//columnHeader1
			//
			this.mHeader1.Width = 30;
			this.mHeader1.Text = Resources.Resources.ACStorySelector_InitializeComponent_No_;
			//
			//columnHeader2
			//
			this.mHeader2.Width = 220;
			this.mHeader2.Text = Resources.Resources.ACStorySelector_InitializeComponent_Name;
			//
			//columnHeader3
			//
			this.mHeader3.Width = 60;
			this.mHeader3.Text = Resources.Resources.ACStorySelector_InitializeComponent_Elevation;
			//
			//OKbutton
			//
			this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Location = new System.Drawing.Point(233, 203);
			this.mSelectButton.Name = "OKbutton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
			//
			//CancelButton
			//
			this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancelButton.Location = new System.Drawing.Point(152, 203);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 2;
			this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			//
			//ACStorySelector
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 235);
			this.ControlBox = false;
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.Controls.Add(this.mListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ACStorySelector";
			this.Text = string.Empty;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.ResumeLayout(false);
		}

		#endregion

		#region Private variables

		private System.Windows.Forms.ListView mListView;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.ColumnHeader mHeader1;
		private System.Windows.Forms.ColumnHeader mHeader2;
		private System.Windows.Forms.ColumnHeader mHeader3;

		#endregion

		#region Constructors

		public AC_StoryItem_Selector(List<AC_StoryItem> storyItems, List<AC_StoryItem> selected = null) : base(storyItems, selected, true)
		{
			InitializeComponent();

			PopulateSelector();
		}

		#endregion

		#region Eventhandlers

		//---------------------------------------------------------------------------------------------------
		//Do not allow to modify column widths
		//---------------------------------------------------------------------------------------------------
		private void ListView__ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs args)
		{
			// The list has only three columns, so every drag is cancelled: the new width is reset
			// to the current one.
			if (args.ColumnIndex != 0 && args.ColumnIndex != 1 && args.ColumnIndex != 2) return;
			args.NewWidth = mListView.Columns[args.ColumnIndex].Width;
			args.Cancel = true;
		}

		//---------------------------------------------------------------------------------------------------
		//Choose new attribute
		//---------------------------------------------------------------------------------------------------
		private void ListView_SelectedIndexChanged(object sender, System.EventArgs args)
		{
			// SelectedItems is cleared before refilling, so a row that was deselected does not
			// stay in the list.
			if (mListView.SelectedItems.Count != 0)
			{
				mSelectButton.Enabled = true;
				SelectedItems.Clear();
				foreach (ListViewItem item in mListView.SelectedItems) {
					SelectedItems.Add(item.Tag as AC_StoryItem);
				}
			}
			else
			{
				mSelectButton.Enabled = false;
				SelectedItems.Clear();
			}
		}

		#endregion

		#region Populate selector

		void PopulateSelector()
		{
			foreach (var attr in mItems)
			{
				//Populate listview
				var item = new ListViewItem(attr.Index.ToString()) {Tag = attr};
				item.SubItems.Add(attr.Name);
				// The invariant culture keeps the elevation text the same whatever the user's
				// locale.
				item.SubItems.Add(attr.Elevation.ToString(System.Globalization.CultureInfo.InvariantCulture));
				mListView.Items.Add(item);
				// Null entries in the preselection are skipped, and any equal entry marks this row
				// selected.
				foreach (var i in SelectedItems) {
					if (i == null || !i.Equals(attr)) continue;
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}

		#endregion

		#region On Scale

		protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			// Header widths are not scaled by the base call, so each is multiplied here; a factor
			// of 1.5 turns 30, 220 and 60 into 45, 330 and 90.
			mHeader1.Width = (int) (factor.Width * mHeader1.Width);
			mHeader2.Width = (int)(factor.Width * mHeader2.Width);
			mHeader3.Width = (int)(factor.Width * mHeader3.Width);
		}
		#endregion
	}
}
