/*
 * Presents a tool-window dialog for picking one building material attribute from an icon list,
 * with a preview strip above the list. The constructor stores the attribute list and any
 * preselected material in the inherited mAttributes and mSelected fields. It then builds the
 * controls and fills the list, so InitializeComponent must run before PopulateListView. The
 * selection handler keeps mSelected, the Select button and the preview in step, while the button,
 * load, deactivate and mouse handlers come from the base selector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;

namespace PelbeRen
{

    public class ACBuildingMaterialSelector : AC_AttributeSelector<BuildingMaterialAttributeManaged>
    {

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel mPreviewPanel;

		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelbutton;

		private System.Windows.Forms.ListView mListView;
       
		private System.Windows.Forms.PictureBox mPictureBox;
  		private System.Windows.Forms.Label mNameLabel;
  		private System.Windows.Forms.Label mFillNameLabel;
  		private System.Windows.Forms.Label mMaterialNameLabel;
  		private System.Windows.Forms.Label mPriorityLabel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;

        private System.Windows.Forms.PictureBox mPriorityPicture;
        private System.Windows.Forms.PictureBox mFillPicture;
        private System.Windows.Forms.PictureBox mMaterialPicture;

        /// <summary>
        /// The preselected material is matched by name, not by reference, so another instance with
        /// the same name is still highlighted.
        /// </summary>
        public ACBuildingMaterialSelector(List<ElementAttributeManaged> buildingMaterials, BuildingMaterialAttributeManaged selected = null)
		{
          mAttributes = buildingMaterials;
          mSelected = selected;
  			InitializeComponent();
            PopulateListView();
        }

  		private void PopulateListView()
		{
			var imageList = new System.Windows.Forms.ImageList {ImageSize = new System.Drawing.Size(40, 19)};
			var containsSelected = false;

            // The ordinal comparison orders by character code, so "Zinc" comes before "brick". The
            // sort reorders the list object passed to the constructor, since mAttributes refers to
            // it.
            mAttributes.Sort((ElementAttributeManaged a1, ElementAttributeManaged a2) => String.Compare(a1.Name, a2.Name, StringComparison.Ordinal));

            foreach (var attr in mAttributes)
			{
                var mat = attr as BuildingMaterialAttributeManaged;
                if (mat != null)
				{
                    imageList.Images.Add(Utility.CreateIconForBuildingMaterial(mat, Utility.IconSize.Size_16x16));
				}
			}

			mListView.SmallImageList = imageList;
			{
			    for (var i = 0; i < mAttributes.Count; i++)
			    {
			        var bm = mAttributes[i] as BuildingMaterialAttributeManaged;

				if (bm != null)
				{
				        // Id and Name are joined with two spaces, so Id 12 and name Brick give "12
				        // Brick". The image index is the item's position i in the sorted list, and
				        // the Tag carries the attribute back to the selection handler.
				        var listViewItem = new ListViewItem(bm.Id + @"  " + bm.Name, i);
				        listViewItem.Tag = bm;
				        mListView.Items.Add(listViewItem);
                    // Equals compares the names case-sensitively.
                    if (mSelected != null &&
                            mSelected.Name.Equals(bm.Name))
				        {
				            listViewItem.Selected = true;
				            containsSelected = true;
				            listViewItem.EnsureVisible();
				        }
				    }
				}

			    // Without a name match no item stays selected, and the Select button stays
			    // disabled.
			    if (!containsSelected)
			    {
			        mListView.SelectedIndices.Clear();
			    }
			}
		}

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1. When nothing is selected, the Select button
        /// is disabled and mSelected is reset to null.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mListView.SelectedItems.Count == 1)
			{
                mSelectButton.Enabled = true;
                mSelected = (BuildingMaterialAttributeManaged)mListView.SelectedItems[0].Tag;

                CreatePreview(mSelected);
            }
			else
				{
                    mSelectButton.Enabled = false;
                    mSelected = null;
				}
            }

        /// <summary>
        /// A null attribute blanks the labels and hides the three small icons. Otherwise the large
        /// picture combines the fill pattern with the material's surface color, and the icons
        /// appear beside their filled-in labels.
        /// </summary>
        protected override void CreatePreview(BuildingMaterialAttributeManaged attr)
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
                return;
            }

            // fillpattern
            mPictureBox.Image = Utility.CreateIconForBuildingMaterial(attr.FillPattern.FillPattern, attr.Material.SurfaceColor, Utility.IconSize.Size_24x48);
            mNameLabel.Text = attr.Name;
            mFillNameLabel.Text = attr.FillPattern.Name;
            mMaterialNameLabel.Text = attr.Material.Name;
            mPriorityLabel.Text = attr.Priority.ToString();

            mFillPicture.Visible = true;
            mMaterialPicture.Visible = true;
            mPriorityPicture.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            // clean up
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

  		/// <summary>
  		/// Places the preview panel across the top, the list from y 60 and both buttons at the
  		/// bottom right. The Select button starts disabled, and only the selection handler enables
  		/// it.
  		/// </summary>
  		private void InitializeComponent()
		{
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelbutton = new System.Windows.Forms.Button();
			this.mListView = new System.Windows.Forms.ListView();
          this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
          this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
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

            // select button
			this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mSelectButton.Location = new System.Drawing.Point(501, 428);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Click += new System.EventHandler(OnSelectButtonClick);
			
            // cancel button
			this.mCancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancelbutton.Location = new System.Drawing.Point(420, 428);
			this.mCancelbutton.Name = "mCancelbutton";
			this.mCancelbutton.Size = new System.Drawing.Size(75, 23);
			this.mCancelbutton.TabIndex = 2;
			this.mCancelbutton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelbutton.UseVisualStyleBackColor = true;
			this.mCancelbutton.Click += new System.EventHandler(OnCancelButtonClick);

            // panel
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

          this.mNameLabel.Location = new System.Drawing.Point(78, 5);
          this.mNameLabel.AutoSize = true;
          this.mNameLabel.Name = "mNameLabel";
          this.mNameLabel.Size = new System.Drawing.Size(10, 10);
          this.mNameLabel.AutoSize = true;
          this.mNameLabel.TabIndex = 4;
          this.mNameLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7);
          this.mNameLabel.TabStop = false;

          this.mFillNameLabel.Location = new System.Drawing.Point(95, 23);
          this.mFillNameLabel.AutoSize = true;
          this.mFillNameLabel.Name = "mFillNameLabel";
          this.mFillNameLabel.Size = new System.Drawing.Size(10, 10);
          this.mFillNameLabel.AutoSize = true;
          this.mFillNameLabel.TabIndex = 4;
          this.mFillNameLabel.Font = new System.Drawing.Font (mNameLabel.Font.FontFamily, 7);
          this.mFillNameLabel.TabStop = false;

          this.mMaterialNameLabel.Location = new System.Drawing.Point(95, 40);
          this.mMaterialNameLabel.AutoSize = true;
          this.mMaterialNameLabel.Name = "mMaterialNameLabel";
          this.mMaterialNameLabel.Size = new System.Drawing.Size(10, 10);
          this.mMaterialNameLabel.AutoSize = true;
          this.mMaterialNameLabel.TabIndex = 4;
          this.mMaterialNameLabel.Font = new System.Drawing.Font (mNameLabel.Font.FontFamily, 7);
          this.mMaterialNameLabel.TabStop = false;

          this.mPriorityLabel.Location = new System.Drawing.Point(355, 26);
          this.mPriorityLabel.AutoSize = true;
          this.mPriorityLabel.Name = "mPriorityLabel";
          this.mPriorityLabel.Size = new System.Drawing.Size(10, 10);
          this.mPriorityLabel.AutoSize = true;
          this.mPriorityLabel.TabIndex = 4;
          this.mPriorityLabel.Font = new System.Drawing.Font (mNameLabel.Font.FontFamily, 7);
          this.mPriorityLabel.TabStop = false;

          this.mPictureBox.Location = new System.Drawing.Point(5, 4);
          this.mPictureBox.Name = "mPictureBox";
          this.mPictureBox.Size = new System.Drawing.Size(65, 52);
          this.mPictureBox.TabIndex = 3;
          this.mPictureBox.TabStop = false;
          this.mPictureBox.BackColor = System.Drawing.Color.White;

          this.mPriorityPicture.Location = new System.Drawing.Point(340, 26);
          this.mPriorityPicture.Name = "mPriorityPicture";
          this.mPriorityPicture.Size = new System.Drawing.Size(16, 16);
          this.mPriorityPicture.TabIndex = 7;
          this.mPriorityPicture.TabStop = false;
          this.mPriorityPicture.Image = Resources.Resources.Attr_Selector_BM_Priority;
          this.mPriorityPicture.Visible = false;

          this.mFillPicture.Location = new System.Drawing.Point(80, 23);
          this.mFillPicture.Name = "mFillPicture";
          this.mFillPicture.Size = new System.Drawing.Size(16, 16);
          this.mFillPicture.TabIndex = 7;
          this.mFillPicture.TabStop = false;
          this.mFillPicture.Image = Resources.Resources.Attr_Selector_BM_Fill;
          this.mFillPicture.Visible = false;

          this.mMaterialPicture.Location = new System.Drawing.Point(80, 40);
          this.mMaterialPicture.Name = "mMaterialPicture";
          this.mMaterialPicture.Size = new System.Drawing.Size(16, 16);
          this.mMaterialPicture.TabIndex = 7;
          this.mMaterialPicture.TabStop = false;
          this.mMaterialPicture.Image = Resources.Resources.Attr_Selector_BM_Material;
          this.mMaterialPicture.Visible = false;


            // list view
			this.mListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.mListView.Location = new System.Drawing.Point(0, 60);
			this.mListView.MultiSelect = false;
			this.mListView.Name = "mListView";
			this.mListView.Size = new System.Drawing.Size(589, 362);
			this.mListView.TabIndex = 0;
			this.mListView.UseCompatibleStateImageBehavior = false;
			this.mListView.HideSelection = false;
			this.mListView.View = System.Windows.Forms.View.SmallIcon;
			this.mListView.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.mListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.mListView.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			
            this.columnHeader1.Width = 280;
			this.columnHeader2.Width = 280;

            // dialog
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
			this.Load += new System.EventHandler(OnLoad);
			this.Deactivate += new System.EventHandler(OnDeactivate);
            this.mPreviewPanel.ResumeLayout(false);
            this.mPreviewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFillPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMaterialPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPriorityPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
    }
}
