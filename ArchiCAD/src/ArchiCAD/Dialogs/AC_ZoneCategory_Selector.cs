/*
 * Shows a tool-window dialog listing zone categories in a headerless three-column table of icon,
 * category code and name. The constructor passes the list and the initial choice to the base
 * class, builds the controls, then fills the rows. Selecting a row enables Select, whose
 * DialogResult is OK, and this class draws no preview.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using ArchiCAD.Base;
	
namespace ArchiCAD.Dialogs
{
	public class AC_ZoneCategory_Selector : AC_AttributeSelector<AC_ZoneCategory>
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView mListView;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.ColumnHeader mHeader1;
		private System.Windows.Forms.ColumnHeader mHeader2;
		private System.Windows.Forms.ColumnHeader mHeader3;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.mListView = new System.Windows.Forms.ListView();
			this.mHeader1 = new System.Windows.Forms.ColumnHeader();
			this.mHeader2 = new System.Windows.Forms.ColumnHeader();
			this.mHeader3 = new System.Windows.Forms.ColumnHeader();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mListView
			// 
			this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.mHeader1,
			this.mHeader2,
			this.mHeader3});
			this.mListView.BorderStyle = BorderStyle.None;
			this.mListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.mListView.FullRowSelect = true;
			this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.mListView.Location = new System.Drawing.Point(0, 0);
			this.mListView.MultiSelect = false;
			this.mListView.Name = "mListView";
			this.mListView.Size = new System.Drawing.Size(230, 195);
			this.mListView.TabIndex = 1;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.HideSelection = false;
			this.mListView.View = System.Windows.Forms.View.Details;
			this.mListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
			this.mListView.MouseLeave += OnMouseLeave;
			this.mListView.MouseMove += OnMouseMove;
			this.mListView.MouseDoubleClick += OnMouseDoubleClick;
			// 
			// mHeader1
			// 
			this.mHeader1.Width = 24;
			// 
			// mHeader2
			// 
			this.mHeader2.Width = 24;
			// 
			// mHeader3
			// 
			this.mHeader3.Width = 180;
			// 
			// mSelectButton
			// 
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Location = new System.Drawing.Point(150, 200);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Click += OnSelectButtonClick;
			// 
			// mCancelButton
			// 
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.Location = new System.Drawing.Point(70, 200);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 3;
			this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += OnCancelButtonClick;
			// 
			// AC_ZoneCategory_Selector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(230, 230);
			ControlBox = false;
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.Controls.Add(this.mListView);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ACZoneCategorySelector";
			ShowIcon = false;
			ShowInTaskbar = false;
			TopMost = true;
			this.Load += OnLoad;
			this.Deactivate += OnDeactivate;
			this.ResumeLayout(false);
		}

		public AC_ZoneCategory_Selector (List<AC_ZoneCategory> attributes, AC_ZoneCategory selected = null) : base (attributes, selected)
		{
			InitializeComponent();
			PopulateSelector();
		}

		void PopulateSelector ()
		{
			int		width = (int)(16.0f * mScaleFactor.Width);
			int		height = (int)(16.0f * mScaleFactor.Height);
			mListView.SmallImageList = new ImageList() {
				ImageSize = new Size (width, height)
			};
			// One image is added per element of mItems, so image index i in the loop below matches
			// item position i even when rows are skipped.
			foreach (AC_ZoneCategory attr in mItems) {
				mListView.SmallImageList.Images.Add (attr.CreateImage(width, height, null, false));
			}
			for (int i=0; i<mItems.Count; i++) {
				if (mItems[i] != null) {
					// The row text is empty, so the first column shows only the icon, and the two
					// sub-items fill the code and name columns.
					ListViewItem lvi = new ListViewItem(string.Empty, i);
					lvi.Tag = mItems[i];
					lvi.SubItems.Add(mItems[i].CategoryCode);
					lvi.SubItems.Add(mItems[i].Name);
					mListView.Items.Add (lvi);
					if (mSelected != null && mSelected.Equals (mItems[i])) {
						lvi.Selected = true;
						lvi.EnsureVisible();
					}
				}
			}
		}

		void ListView_SelectedIndexChanged (object sender, EventArgs args)
		{
			if (mListView.SelectedItems.Count == 1) {
				mSelectButton.Enabled = true;
				mSelected = (AC_ZoneCategory)(mListView.SelectedItems[0].Tag);
				CreatePreview (Selected);
			} else {
				mSelectButton.Enabled = false;
				mSelected = null;
			}
		}

		protected override void CreatePreview(AC_ZoneCategory attr)
		{
		}

		protected override void ScaleControl (SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
			// Column widths are rescaled here by hand. At a factor of 1.5 the widths 24, 24 and
			// 180 become 36, 36 and 270, truncated to whole pixels.
			mHeader1.Width = (int)(factor.Width * mHeader1.Width);
			mHeader2.Width = (int)(factor.Width * mHeader2.Width);
			mHeader3.Width = (int)(factor.Width * mHeader3.Width);
		}
	}
}
