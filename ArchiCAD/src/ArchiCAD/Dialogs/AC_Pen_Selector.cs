/*
 * A borderless pen picker that shows each pen from the inherited item list as a color tile, with a
 * header panel previewing the current pen. The constructor builds the controls, then fills the
 * list. Selection changes keep mSelected in step with the list, enable the Select button only
 * while one tile is chosen, and refresh the preview.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public partial class AC_Pen_Selector : AC_AttributeSelector<AC_Pen>
	{
		private IContainer components;
		private Panel mPanel;
		private ListView mListView;
		private Button mSelectButton;
		private Button mCancelButton;
		private PictureBox mPictureBox;
		private Label mNameLabel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			mListView = new ListView();
			mSelectButton = new Button();
			mCancelButton = new Button();
			mPanel = new Panel();
			mPictureBox = new PictureBox();
			mNameLabel = new Label();
			mPanel.SuspendLayout();
			((ISupportInitialize)mPictureBox).BeginInit();
			SuspendLayout();

			mListView.HideSelection = false;
			mListView.Location = new Point(0, 30);
			mListView.MultiSelect = false;
			mListView.Name = "mListView";
			mListView.OwnerDraw = true;
			mListView.Size = new Size(370, 175);
			mListView.TabIndex = 0;
			mListView.UseCompatibleStateImageBehavior = false;
			mListView.HideSelection = false;
			mListView.View = System.Windows.Forms.View.Tile;
			mListView.TileSize = new Size(17, 17);
			mListView.DrawItem += new DrawListViewItemEventHandler(ListView_DrawItem);
			mListView.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
			mListView.MouseMove += new MouseEventHandler(OnMouseMove);
			mListView.MouseLeave += new EventHandler(OnMouseLeave);
			mListView.MouseDoubleClick += new MouseEventHandler(OnMouseDoubleClick);

			mSelectButton.Location = new Point(290, 210);
			mSelectButton.Name = "mSelectButton";
			mSelectButton.Size = new Size(75, 23);
			mSelectButton.TabIndex = 1;
			mSelectButton.Text = Resources.Resources.AC_Select_Button;
			mSelectButton.DialogResult = DialogResult.OK;
			mSelectButton.UseVisualStyleBackColor = true;
			mSelectButton.Enabled = false;
			mSelectButton.Click += new EventHandler(OnSelectButtonClick);

			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.Location = new Point(209, 210);
			mCancelButton.Name = "mCancelButton";
			mCancelButton.Size = new Size(75, 23);
			mCancelButton.TabIndex = 2;
			mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			mCancelButton.UseVisualStyleBackColor = true;
			mCancelButton.Click += new EventHandler(OnCancelButtonClick);

			mPanel.BackColor = Color.White;
			mPanel.Controls.Add((Control)mNameLabel);
			mPanel.Controls.Add((Control)mPictureBox);
			mPanel.Location = new Point(1, 0);
			mPanel.Name = "mPanel";
			mPanel.Size = new Size(369, 28);
			mPanel.TabIndex = 4;

			mNameLabel.Location = new Point(58, 9);
			mNameLabel.Name = "mNameLabel";
			mNameLabel.Size = new Size(10, 8);
			mNameLabel.AutoSize = true;
			mNameLabel.TabIndex = 4;
			mNameLabel.TabStop = false;

			mPictureBox.Location = new Point(5, 5);
			mPictureBox.Name = "mPictureBox";
			mPictureBox.Size = new Size(40, 20);
			mPictureBox.TabIndex = 3;
			mPictureBox.TabStop = false;
			mPictureBox.BackColor = Color.White;

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(370, 240);
			Controls.Add((Control)mCancelButton);
			Controls.Add((Control)mSelectButton);
			Controls.Add((Control)mListView);
			Controls.Add((Control)mPanel);

			FormBorderStyle = FormBorderStyle.None;
			Name = "ACPenSelector";
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = "ACPenSelector";
			Load += new EventHandler(OnLoad);
			Deactivate += new EventHandler(OnDeactivate);
			mPanel.ResumeLayout(false);
			mPanel.PerformLayout();
			((ISupportInitialize)mPictureBox).EndInit();
			ResumeLayout(false);
		}

		public AC_Pen_Selector(List<AC_Pen> attributes, AC_Pen selected = null) :
		base(attributes, selected)
		{
			// Must run first, because PopulateSelector adds items to mListView, which is created
			// here.
			InitializeComponent();
			PopulateSelector();
		}

		private void ListView_DrawItem(object sender, DrawListViewItemEventArgs args)
		{
			args.DrawBackground();
			// Tag holds the pen attached in PopulateSelector, so its color paints the tile.
			var color = ((AC_Pen)args.Item.Tag).Color.Color;
			if (args.Item.Selected) {
				args.Graphics.FillEllipse(new SolidBrush(color), args.Bounds);
				return;
			}
			args.Graphics.FillRectangle(new SolidBrush(color), args.Bounds);
		}

		private void PopulateSelector()
		{
			// Scales the 17-pixel tile, e.g. a width factor of 1.5 gives 25.5, which
			// Convert.ToInt32 rounds to 26.
			var width = Convert.ToInt32(17f * mScaleFactor.Width);
			var height = Convert.ToInt32(17f * mScaleFactor.Height);
			mListView.TileSize = new Size(width, height);
			ListViewItem listViewItem;
			foreach (var pen in mItems) {
				listViewItem = new ListViewItem();
				listViewItem.Tag = pen;
				mListView.Items.Add(listViewItem);
				if (mSelected != null && mSelected.Equals(pen)) {
					listViewItem.Selected = true;
					listViewItem.EnsureVisible();
				}
			}
		}

		private void SelectedIndexChanged(object sender, EventArgs args)
		{
			if (mListView.SelectedItems.Count == 1) {
				mSelected = (AC_Pen)mListView.SelectedItems[0].Tag;
				mSelectButton.Enabled = true;
				CreatePreview(mSelected);
			} else {
				mSelectButton.Enabled = false;
				mSelected = null;
			}
		}

		protected override void CreatePreview(AC_Pen attr)
		{
			mPictureBox.Image = attr == null ? null : attr.CreateImage(mPictureBox.Size.Width, mPictureBox.Size.Height);
			// Converts millimetres to points (72/25.4), e.g. 0.35 mm shows as 0.99 Pt.
			mNameLabel.Text = attr == null ? string.Empty : $"{Math.Round(attr.Width, 2)} mm / {Math.Round(attr.Width * 2.83464567, 2)} Pt  -  {attr.Description}";
		}
	}
}
