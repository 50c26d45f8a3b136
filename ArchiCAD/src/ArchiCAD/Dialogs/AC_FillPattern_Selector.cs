/*
 * Shows a tool-window dialog that lists fill patterns as two-column tiles with small pattern
 * images, above which a preview strip shows a larger image, the name, the scale mode and the fill
 * group. The constructor passes the list and the initial choice to the base class, builds the
 * controls, then fills the list. Selecting a tile enables Select and redraws the preview. Button,
 * mouse, load and deactivate events go to inherited handlers.
 */
namespace ArchiCAD.Dialogs
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using ArchiCAD.Base;
	
	public class AC_FillPattern_Selector : AC_AttributeSelector<AC_FillPattern>
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel mPreviewPanel;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelbutton;
		private System.Windows.Forms.PictureBox mPictureBox;
		private System.Windows.Forms.Label mNameLabel;
		private System.Windows.Forms.Label mGroupLabel;
		private System.Windows.Forms.Label mFlagLabel;
		private System.Windows.Forms.ListView mListView;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelbutton = new System.Windows.Forms.Button();
			this.mListView = new System.Windows.Forms.ListView();
			this.mPreviewPanel = new System.Windows.Forms.Panel();
			this.mPictureBox = new System.Windows.Forms.PictureBox();
			this.mNameLabel = new System.Windows.Forms.Label();
			this.mGroupLabel = new System.Windows.Forms.Label();
			this.mFlagLabel = new System.Windows.Forms.Label();
			this.mPreviewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mSelectButton
			// 
			this.mSelectButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.mSelectButton.Location = new System.Drawing.Point(331, 428);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Click += OnSelectButtonClick;
			mCancelbutton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.mCancelbutton.Location = new System.Drawing.Point(250, 428);
			this.mCancelbutton.Name = "mCancelbutton";
			this.mCancelbutton.Size = new System.Drawing.Size(75, 23);
			this.mCancelbutton.TabIndex = 2;
			this.mCancelbutton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelbutton.UseVisualStyleBackColor = true;
			this.mCancelbutton.Click += OnCancelButtonClick;
			// 
			// mPreviewPanel
			// 
			this.mPreviewPanel.BackColor = System.Drawing.Color.White;
			this.mPreviewPanel.Controls.Add(this.mNameLabel);
			this.mPreviewPanel.Controls.Add(this.mGroupLabel);
			this.mPreviewPanel.Controls.Add(this.mFlagLabel);
			this.mPreviewPanel.Controls.Add(this.mPictureBox);
			this.mPreviewPanel.Location = new System.Drawing.Point(1, 00);
			this.mPreviewPanel.Name = "mPreviewPanel";
			this.mPreviewPanel.Size = new System.Drawing.Size(419, 58);
			this.mPreviewPanel.TabIndex = 4;
			// 
			// mNameLabel
			// 
			this.mNameLabel.Location = new System.Drawing.Point(65, 5);
			this.mNameLabel.AutoSize = true;
			this.mNameLabel.Name = "mNameLabel";
			this.mNameLabel.Size = new System.Drawing.Size(10, 10);
			this.mNameLabel.TabIndex = 4;
			this.mNameLabel.Font = new Font(mNameLabel.Font.FontFamily, 7.0f);
			this.mNameLabel.TabStop = false;
			// 
			// mGroupLabel
			// 
			this.mGroupLabel.Location = new System.Drawing.Point(65, 23);
			this.mGroupLabel.AutoSize = true;
			this.mGroupLabel.Name = "mGroupLabel";
			this.mGroupLabel.Size = new System.Drawing.Size(10, 10);
			this.mGroupLabel.TabIndex = 4;
			this.mGroupLabel.Font = new Font(mNameLabel.Font.FontFamily, 7.0f);
			this.mGroupLabel.TabStop = false;
			// 
			// mFlagLabel
			// 
			this.mFlagLabel.Location = new System.Drawing.Point(65, 40);
			this.mFlagLabel.AutoSize = true;
			this.mFlagLabel.Name = "mFlagLabel";
			this.mFlagLabel.Size = new System.Drawing.Size(10, 10);
			this.mFlagLabel.TabIndex = 4;
			this.mFlagLabel.Font = new Font(mNameLabel.Font.FontFamily, 7.0f);
			this.mFlagLabel.TabStop = false;
			// 
			// mPictureBox
			// 
			this.mPictureBox.Location = new System.Drawing.Point(5, 4);
			this.mPictureBox.Name = "mPictureBox";
			this.mPictureBox.Size = new System.Drawing.Size(52, 52);
			this.mPictureBox.TabIndex = 3;
			this.mPictureBox.TabStop = false;
			this.mPictureBox.BackColor = Color.White;
			// 
			// mListView
			// 
			this.mListView.Anchor= (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.mListView.Location = new System.Drawing.Point(0, 60);
			this.mListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mListView.MultiSelect = false;
			this.mListView.Name = "mListView";
			this.mListView.Size = new System.Drawing.Size(420, 362);
			this.mListView.TabIndex = 1;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.HideSelection = false;
			this.mListView.View = System.Windows.Forms.View.Tile;
			this.mListView.TileSize = new System.Drawing.Size(195, 22);
			this.mListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
			this.mListView.MouseDoubleClick += OnMouseDoubleClick;
			this.mListView.MouseMove += OnMouseMove;
			this.mListView.MouseLeave += OnMouseLeave;

			// 
			// AC_FillPattern_Selector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 460);
			ControlBox = false;
			this.Controls.Add(this.mListView);
			this.Controls.Add(this.mCancelbutton);
			this.Controls.Add(this.mSelectButton);
			this.Controls.Add(this.mPreviewPanel);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MinimumSize = new Size(420, 400);
			this.Name = "ACFillPatternSelector";
			ShowIcon = false;
			ShowInTaskbar = false;
			TopMost = true;
			this.Load += OnLoad;
			this.Deactivate += OnDeactivate;
			this.mPreviewPanel.ResumeLayout(false);
			this.mPreviewPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
			this.ResumeLayout(false);
			
		}

		public AC_FillPattern_Selector (List<AC_FillPattern> attributes, AC_FillPattern selected = null) : base (attributes, selected)
		{
			// InitializeComponent must run first, since PopulateSelector sizes tiles from
			// mListView's client width and adds items to it.
			InitializeComponent();
			PopulateSelector();
		}

		void ListView_SelectedIndexChanged (object sender, EventArgs args)
		{
			// Moving the selection from one tile to another can raise this event while nothing is
			// selected. That pass disables Select and clears mSelected, and the preview keeps the
			// last pattern.
			if (mListView.SelectedItems.Count == 1) {
				mSelectButton.Enabled = true;
				mSelected = (AC_FillPattern)(mListView.SelectedItems[0].Tag);
				CreatePreview(mSelected);
			} else {
				mSelectButton.Enabled = false;
				mSelected = null;
			}
		}

		void PopulateSelector ()
		{
			int		width = Convert.ToInt32 (32.0f * mScaleFactor.Width);
			int		height = Convert.ToInt32 (16.0f * mScaleFactor.Height);

			// Tiles take half the client width less one scroll bar width, giving two columns. Tile
			// height is the image height plus two scaled pixels.
			mListView.TileSize = new Size(mListView.ClientSize.Width / 2 - SystemInformation.VerticalScrollBarWidth, height + Convert.ToInt32 (2.0f * mScaleFactor.Height));

			mListView.LargeImageList = new ImageList() {
				ImageSize = new Size (width, height)
			};
			foreach (AC_FillPattern attr in mItems) {
				if (attr != null) {
					mListView.LargeImageList.Images.Add (attr.CreateImage (width, height, Color.Black, true));
				}
			}
			// Each non-null item shows the next image, so images must be added in the same order as mItems.
			int imageIndex = 0;
			for (int i=0; i<mItems.Count; i++) {
				if (mItems[i] == null) {
					continue;
				}
				// imageIndex counts only non-null items, so for items [A, null, B], A shows image
				// 0 and B shows image 1, matching the images added above.
				ListViewItem lvi = new ListViewItem(mItems[i].Name, imageIndex++); 
				lvi.Tag = mItems[i];
				mListView.Items.Add (lvi);
				if (mSelected != null && mSelected.Equals (mItems[i])) {
					lvi.Selected = true;
					lvi.EnsureVisible();
				}
			}
		}

		protected override void CreatePreview(AC_FillPattern attr)
		{
			if (attr == null) {
				mPictureBox.Image = null;
				mNameLabel.Text = String.Empty;
				mFlagLabel.Text = String.Empty;
				mGroupLabel.Text = String.Empty;
			} else {
				mPictureBox.Image = attr.CreateImage (mPictureBox.Size.Width, mPictureBox.Size.Height, Color.Black, true);
				mNameLabel.Text = attr.Name;
				// Only the lowest flag bit is tested: when it is set the pattern scales with the
				// plan, and when it is clear it is scale independent.
				mFlagLabel.Text = (attr.Flags & 0x1) == 1 ? Resources.Resources.ACFillPatternSelector_CreatePreview_Scale_with_plan : Resources.Resources.ACFillPatternSelector_CreatePreview_Scale__independent;
				switch (attr.SubType) {
					case AC_Attr_FillType.AC_Solid:
						mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_SOLID_FILLS;
						break;
					case AC_Attr_FillType.AC_Symbol:
						mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_SYMBOL_FILLS;
						break;
					case AC_Attr_FillType.AC_Vector:
						mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_VECTORIAL_FILLS;
						break;
					case AC_Attr_FillType.AC_Empty:
					case AC_Attr_FillType.AC_LinearGradient:
					case AC_Attr_FillType.AC_RadialGradient:
					case AC_Attr_FillType.AC_Image:
						mGroupLabel.Text = String.Empty;
						break;
					// Any other subtype leaves the group text from the previous preview in place.
					default:
						break;
				}
			}
		}
	}
}
