/*
 * Provides list dialogs for choosing an attribute, with a preview strip that follows the mouse.
 * The generic base turns hovering over a list item into a preview of that item and restores the
 * preview of the current selection when the mouse leaves the list. The building material dialog
 * builds its controls and fills a two-column tile list with thumbnails. It enables Select only
 * while one item is selected and shows the hovered or selected material's thumbnail, name, fill,
 * material and priority.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
    public abstract class AC_AttributeSelector<T>: AC_Selector<T> where T : class, IAC_Attr
    {
        protected abstract void CreatePreview(T attr);

        protected AC_AttributeSelector(List<T> attributes, T selected)
            : base(attributes, selected, true)
        {
        }

        protected void OnMouseLeave(object sender, System.EventArgs args)
        {
            // Leaving the list falls back to the committed selection, or to a cleared preview when
            // nothing is selected.
            this.CreatePreview(mSelected);
        }

        protected void OnMouseMove(object sender, MouseEventArgs args)
        {
            ListView senderView = (ListView)sender;
            ListViewItem senderItem = senderView.GetItemAt(args.X, args.Y);
            // Hovering empty space between tiles yields no item and passes null, which clears the
            // preview.
            this.CreatePreview((senderItem == null) ? null : (T)senderItem.Tag);
        }
    }

    public class AC_BuildingMaterial_Selector: AC_AttributeSelector<AC_BuildingMaterial>
    {
        private System.ComponentModel.IContainer components = null;
        private Panel mPreviewPanel;
        private Button mSelectButton;
        private Button mCancelbutton;
        private ListView mListView;
        private PictureBox mPictureBox;

        private Label mNameLabel;

        private Label mFillNameLabel;
        private Label mMaterialNameLabel;
        private Label mPriorityLabel;

        private PictureBox mPriorityPicture;
        private PictureBox mFillPicture;
        private PictureBox mMaterialPicture;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.mFillPicture = new System.Windows.Forms.PictureBox();
            this.mMaterialPicture = new System.Windows.Forms.PictureBox();
            this.mPriorityPicture = new System.Windows.Forms.PictureBox();
            this.mNameLabel = new System.Windows.Forms.Label();
            this.mFillNameLabel = new System.Windows.Forms.Label();
            this.mMaterialNameLabel = new System.Windows.Forms.Label();
            this.mPriorityLabel = new System.Windows.Forms.Label();
            this.mPreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFillPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMaterialPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriorityPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mSelectButton
            // 
            this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectButton.Location = new System.Drawing.Point(501, 428);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new System.Drawing.Size(75, 23);
            this.mSelectButton.TabIndex = 2;
            this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
            this.mSelectButton.UseVisualStyleBackColor = true;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
            // 
            // mCancelbutton
            // 
            this.mCancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelbutton.Location = new System.Drawing.Point(420, 428);
            this.mCancelbutton.Name = "mCancelbutton";
            this.mCancelbutton.Size = new System.Drawing.Size(75, 23);
            this.mCancelbutton.TabIndex = 2;
            this.mCancelbutton.Text = Resources.Resources.AC_Cancel_Button;
            this.mCancelbutton.UseVisualStyleBackColor = true;
            this.mCancelbutton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // mPreviewPanel
            // 
            this.mPreviewPanel.BackColor = System.Drawing.Color.White;
            this.mPreviewPanel.Controls.Add(this.mNameLabel);
            this.mPreviewPanel.Controls.Add(this.mFillNameLabel);
            this.mPreviewPanel.Controls.Add(this.mMaterialNameLabel);
            this.mPreviewPanel.Controls.Add(this.mPictureBox);
            this.mPreviewPanel.Controls.Add(this.mFillPicture);
            this.mPreviewPanel.Controls.Add(this.mMaterialPicture);
            this.mPreviewPanel.Controls.Add(this.mPriorityPicture);
            this.mPreviewPanel.Controls.Add(this.mPriorityLabel);
            this.mPreviewPanel.Location = new System.Drawing.Point(1, 1);
            this.mPreviewPanel.Name = "mPreviewPanel";
            this.mPreviewPanel.Size = new System.Drawing.Size(588, 58);
            this.mPreviewPanel.TabIndex = 4;
            // 
            // mNameLabel
            // 
            this.mNameLabel.Location = new System.Drawing.Point(78, 5);
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.Name = "mNameLabel";
            this.mNameLabel.Size = new System.Drawing.Size(10, 10);
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.TabIndex = 4;
            this.mNameLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7.0f);
            this.mNameLabel.TabStop = false;
            // 
            // mFillNameLabel
            // 
            this.mFillNameLabel.Location = new System.Drawing.Point(95, 23);
            this.mFillNameLabel.AutoSize = true;
            this.mFillNameLabel.Name = "mFillNameLabel";
            this.mFillNameLabel.Size = new System.Drawing.Size(10, 10);
            this.mFillNameLabel.AutoSize = true;
            this.mFillNameLabel.TabIndex = 4;
            this.mFillNameLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7.0f);
            this.mFillNameLabel.TabStop = false;
            // 
            // mMaterialNameLabel
            // 
            this.mMaterialNameLabel.Location = new System.Drawing.Point(95, 40);
            this.mMaterialNameLabel.AutoSize = true;
            this.mMaterialNameLabel.Name = "mMaterialNameLabel";
            this.mMaterialNameLabel.Size = new System.Drawing.Size(10, 10);
            this.mMaterialNameLabel.AutoSize = true;
            this.mMaterialNameLabel.TabIndex = 4;
            this.mMaterialNameLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7.0f);
            this.mMaterialNameLabel.TabStop = false;
            // 
            // mPriorityLabel
            // 
            this.mPriorityLabel.Location = new System.Drawing.Point(355, 26);
            this.mPriorityLabel.AutoSize = true;
            this.mPriorityLabel.Name = "mPriorityLabel";
            this.mPriorityLabel.Size = new System.Drawing.Size(10, 10);
            this.mPriorityLabel.AutoSize = true;
            this.mPriorityLabel.TabIndex = 4;
            this.mPriorityLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7.0f);
            this.mPriorityLabel.TabStop = false;
            // 
            // mPictureBox
            // 
            this.mPictureBox.Location = new System.Drawing.Point(5, 4);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(65, 52);
            this.mPictureBox.TabIndex = 3;
            this.mPictureBox.TabStop = false;
            this.mPictureBox.BackColor = System.Drawing.Color.White;
            // 
            // mPriorityPicture
            // 
            this.mPriorityPicture.Location = new System.Drawing.Point(340, 26);
            this.mPriorityPicture.Name = "mPriorityPicture";
            this.mPriorityPicture.Size = new System.Drawing.Size(16, 16);
            this.mPriorityPicture.TabIndex = 7;
            this.mPriorityPicture.TabStop = false;
            this.mPriorityPicture.Image = ImageResources.Attr_Selector_BM_Priority;
            this.mPriorityPicture.Visible = false;
            // 
            // mFillPicture
            // 
            this.mFillPicture.Location = new System.Drawing.Point(80, 23);
            this.mFillPicture.Name = "mFillPicture";
            this.mFillPicture.Size = new System.Drawing.Size(16, 16);
            this.mFillPicture.TabIndex = 7;
            this.mFillPicture.TabStop = false;
            this.mFillPicture.Image = ImageResources.Attr_Selector_BM_Fill;
            this.mFillPicture.Visible = false;
            // 
            // mMaterialPicture
            // 
            this.mMaterialPicture.Location = new System.Drawing.Point(80, 40);
            this.mMaterialPicture.Name = "mMaterialPicture";
            this.mMaterialPicture.Size = new System.Drawing.Size(16, 16);
            this.mMaterialPicture.TabIndex = 7;
            this.mMaterialPicture.TabStop = false;
            this.mMaterialPicture.Image = ImageResources.Attr_Selector_BM_Material;
            this.mMaterialPicture.Visible = false;
            // 
            // mListView
            // 
            this.mListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mListView.Location = new System.Drawing.Point(0, 60);
            this.mListView.MultiSelect = false;
            this.mListView.Name = "mListView";
            this.mListView.Size = new System.Drawing.Size(588, 362);
            this.mListView.TabIndex = 0;
            this.mListView.UseCompatibleStateImageBehavior = false;
            this.mListView.HideSelection = false;
            this.mListView.View = System.Windows.Forms.View.Tile;
            this.mListView.TileSize = new Size(294, 22);
            this.mListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.mListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.mListView.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // AC_AttributeSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 458);
            this.ControlBox = false;
            this.Controls.Add(this.mPreviewPanel);
            this.Controls.Add(this.mListView);
            this.Controls.Add(this.mCancelbutton);
            this.Controls.Add(this.mSelectButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(590, 400);
            this.Name = "ACFillPatternSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.mPreviewPanel.ResumeLayout(false);
            this.mPreviewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFillPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMaterialPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriorityPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        public AC_BuildingMaterial_Selector(List<AC_BuildingMaterial> attributes, AC_BuildingMaterial selected = null)
            : base(attributes, selected)
        {
            // The controls must exist before PopulateSelector sizes and fills mListView, so this
            // order cannot be swapped.
            this.InitializeComponent();
            this.PopulateSelector();
        }

        private void ListView_SelectedIndexChanged(object sender, System.EventArgs args)
        {
            if (mListView.SelectedItems.Count == 1)
            {
                mSelectButton.Enabled = true;
                mSelected = (AC_BuildingMaterial)mListView.SelectedItems[0].Tag;
                CreatePreview(mSelected);
            }
            else
            {
                // MultiSelect is off, so this branch covers the moment the selection becomes
                // empty; the preview is not cleared here and keeps the last item shown.
                mSelectButton.Enabled = false;
                mSelected = null;
            }
        }

        private void PopulateSelector()
        {
            int width = System.Convert.ToInt32(32.0f * mScaleFactor.Width);
            int height = System.Convert.ToInt32(16.0f * mScaleFactor.Height);

            // Tile width is half the client width minus one scroll bar, giving two columns. Height
            // is the image height plus two scaled pixels, e.g. 16 + 2 = 18 at a scale factor of
            // 1.0, where images are 32 by 16.
            mListView.TileSize = new Size(mListView.ClientSize.Width / 2 - SystemInformation.VerticalScrollBarWidth,
                height + System.Convert.ToInt32(2.0f * mScaleFactor.Height));

            mListView.LargeImageList = new ImageList()
            {
                ImageSize = new Size(width, height)
            };

            foreach (AC_BuildingMaterial item in mItems)
            {
				if (item != null) {
	                mListView.LargeImageList.Images.Add(item.CreateImage(width, height));
				}
            }
			// Images were added only for non-null items, so imageIndex advances only for them too;
			// for items [A, null, B], A uses image 0 and B uses image 1.
			var imageIndex = 0;
			for (var i = 0; i < mItems.Count; i++) {
				if (mItems [i] != null) {
					ListViewItem lvItem = new ListViewItem (mItems [i].Id + "  " + mItems [i].Name, imageIndex++) {
						Tag = mItems [i]
					};
					mListView.Items.Add (lvItem);
					if ((mSelected != null) && (mSelected.Equals (mItems [i]))) {
						lvItem.Selected = true;
						lvItem.EnsureVisible ();
					}
				}
			}
        }

        protected override void CreatePreview(AC_BuildingMaterial attr)
        {
            if (attr == null)
            {
                mPictureBox.Image = null;
                mNameLabel.Text = string.Empty;
                mFillNameLabel.Text = string.Empty;
                mMaterialNameLabel.Text = string.Empty;
                mPriorityLabel.Text = string.Empty;

                mFillPicture.Visible = false;
                mMaterialPicture.Visible = false;
                mPriorityPicture.Visible = false;
            }
            else
            {
                mPictureBox.Image = attr.CreateImage(mPictureBox.Size.Width, mPictureBox.Size.Height);
                mNameLabel.Text = attr.Name;
                // The fill name stays blank when the pattern is 0, while the fill icon's
                // visibility depends only on FillPattern being present.
                mFillNameLabel.Text = (attr.FillPattern == null) || (attr.FillPattern.Pattern == 0) ? string.Empty : attr.FillPattern.Name;
                mMaterialNameLabel.Text = (attr.Material == null) ? string.Empty : attr.Material.Name;
                mPriorityLabel.Text = attr.Priority.ToString();

                mFillPicture.Visible = !(attr.FillPattern == null);
                mMaterialPicture.Visible = !(attr.Material == null);
                mPriorityPicture.Visible = true;
            }
        }
    }
}
