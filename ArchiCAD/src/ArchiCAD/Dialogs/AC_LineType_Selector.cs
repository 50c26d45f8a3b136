/*
 * Shows a WinForms dialog for picking one line type from a list whose rows are drawn as images of
 * the line types. The constructor passes the list and optional current choice to the base class,
 * builds the controls, fills the list and preselects the match. Each row is painted from the line
 * type in its Tag. A new selection is stored in the inherited mSelected field and shown as a name
 * and image in the header panel.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public class AC_LineType_Selector : AC_AttributeSelector<AC_LineType>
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
			this.mListView = new System.Windows.Forms.ListView();
			this.mHeader = new System.Windows.Forms.ColumnHeader();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.mPanel1 = new System.Windows.Forms.Panel();
			this.mPanel2 = new System.Windows.Forms.Panel();
			this.mNameLabel = new System.Windows.Forms.Label();
			this.mPictureBox = new System.Windows.Forms.PictureBox();
			this.mPanel1.SuspendLayout();
			this.mPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
			this.SuspendLayout();
			//
			//listView
			//
			this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHeader});
			this.mListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mListView.FullRowSelect = true;
			this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.mListView.Location = new System.Drawing.Point(0, 45);
			this.mListView.MultiSelect = false;
			this.mListView.Name = "mListView";
			this.mListView.Size = new System.Drawing.Size(210, 322);
			this.mListView.TabIndex = 0;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.HideSelection = false;
			this.mListView.View = System.Windows.Forms.View.Details;
			this.mListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
			this.mListView.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.mListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			this.mListView.OwnerDraw = true;
			this.mListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
			//
			//columnHeader1
			//
			this.mHeader.Width = 187;
			//
			//OKbutton
			//
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Location = new System.Drawing.Point(123, 388);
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
			this.mCancelButton.Location = new System.Drawing.Point(42, 388);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 1;
			this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			//
			//Header panel
			//
			this.mPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.mPanel1.BackColor = Color.White;
			this.mPanel1.Controls.Add(this.mPictureBox);
			this.mPanel1.Controls.Add(this.mNameLabel);
			this.mPanel1.Location = new System.Drawing.Point(0, 0);
			this.mPanel1.Name = "mPanel1";
			this.mPanel1.Size = new System.Drawing.Size(210, 45);
			//
			//Panel2
			//
			this.mPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.mPanel2.BackColor = System.Drawing.Color.White;
			this.mPanel2.Controls.Add(this.mListView);
			this.mPanel2.Location = new System.Drawing.Point(0, 0);
			this.mPanel2.Name = "mPanel2";
			this.mPanel2.Size = new System.Drawing.Size(210, 330);
			//
			//label
			//
			this.mNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mNameLabel.AutoSize = true;
			this.mNameLabel.Location = new System.Drawing.Point(0, 0);
			this.mNameLabel.Name = "mNameLabel";
			this.mNameLabel.Size = new System.Drawing.Size(0, 13);
			//
			//PictureBox
			//
			this.mPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.mPictureBox.Location = new System.Drawing.Point(0, 0);
			this.mPictureBox.Name = "mPictureBox";
			this.mPictureBox.Size = new System.Drawing.Size(180, 30);
			this.mPictureBox.TabStop = false;
			//
			//ACLineTypeSelector
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(210, 420);
			this.ControlBox = false;
			this.Controls.Add(this.mPanel2);
			this.Controls.Add(this.mPanel1);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ACLineTypeSelector";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.mPanel1.ResumeLayout(false);
			this.mPanel1.PerformLayout();
			this.mPanel2.ResumeLayout(false);
			this.mPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first, because PopulateSelector adds rows to mListView,
		/// which is null until the controls exist.
		/// </summary>
		public AC_LineType_Selector(List<AC_LineType> attributes, AC_LineType selected = null) : base(attributes, selected)
		{
			InitializeComponent();

			PopulateSelector();
		}
		#endregion

		#region Eventhandlers

		//---------------------------------------------------------------------------------------------------
		//Draw the line types
		//---------------------------------------------------------------------------------------------------
		private void ListView_DrawItem(object sender, DrawListViewItemEventArgs args)
		{
			// The highlight is filled first and the image is then drawn over the same bounds, and
			// only while the list has focus.
			if (args.Item.Selected && args.Item.ListView.Focused) {
				args.Graphics.FillRectangle(SystemBrushes.Highlight, args.Bounds);
			}
			var attr = (AC_LineType) args.Item.Tag;
			// Each paint makes a bitmap the size of the row, and the using block disposes it after
			// drawing.
			using (var bmp = attr.CreateImage(args.Bounds.Width, args.Bounds.Height, null, false))
				args.Graphics.DrawImage(bmp, args.Bounds);
		}

		//---------------------------------------------------------------------------------------------------
		//Choose new attribute
		//---------------------------------------------------------------------------------------------------
		private void ListView_SelectedIndexChanged(object sender, System.EventArgs args)
		{
			// MultiSelect is off, so the count is one or zero, and zero clears mSelected and
			// disables Select.
			if (mListView.SelectedItems.Count == 1)
			{
				mSelectButton.Enabled = true;
				mSelected = (AC_LineType) mListView.SelectedItems[0].Tag;
				CreatePreview(mSelected);
			}
			else
			{
				mSelectButton.Enabled = false;
				mSelected = null;
			}
		}

		#endregion

		#region Populate selector

		void PopulateSelector()
		{
			foreach (var attr in mItems)
			{
				// Null entries get no row, and row text stays empty because DrawItem paints the
				// image from Tag.
				if (attr == null) continue;
				//Populate listview
				var item = new ListViewItem(string.Empty) {Tag = attr};
				mListView.Items.Add(item);
				if (mSelected == null || !mSelected.Equals(attr)) continue;
				item.Selected = true;
				item.EnsureVisible();
			}
		}

		#endregion

		#region Preview

		/// <summary>
		/// Get a preview of the attribute in the picturebox
		/// </summary>
		/// <param name="attr">Attribute to get painted</param>
		protected override void CreatePreview(AC_LineType attr)
		{
			if (attr == null)
			{
				mNameLabel.Text = string.Empty;
				mPictureBox.Image = null;
				return;
			}
			mNameLabel.Text = attr.Name;
			mPictureBox.Image = attr.CreateImage(mPictureBox.Width, mPictureBox.Height, null, false);
		}

		#endregion

		#region Private variables

		private System.Windows.Forms.Panel mPanel1;
		private System.Windows.Forms.Panel mPanel2;
		private System.Windows.Forms.ListView mListView;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.PictureBox mPictureBox;
		private System.Windows.Forms.Label mNameLabel;
		private System.Windows.Forms.ColumnHeader mHeader;

		#endregion

		#region Measures

		protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);

			// ColumnHeader is not a control, so the base scaling leaves its width alone; a factor
			// of 1.25 turns 187 into 233 after truncation.
			mHeader.Width = (int)(factor.Width * mHeader.Width);
		}
		#endregion
	}
}
