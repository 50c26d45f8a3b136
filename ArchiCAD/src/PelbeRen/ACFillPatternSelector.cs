/*
 * Presents a tool-window dialog for picking one fill pattern attribute, with a preview panel above
 * an icon list. The constructor stores the list and the optional preselection in the inherited
 * mAttributes and mSelected fields, then builds the controls and fills the list, in that order.
 * Selecting a single item stores its attribute in mSelected, enables the Select button, and shows
 * the pattern's picture, name, fill group and scaling mode. The button, load, deactivate and mouse
 * handlers come from the base selector.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
using System.Drawing;

namespace PelbeRen
{
    public class ACFillPatternSelector : AC_AttributeSelector<FillPatternAttributeManaged>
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
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;

        public ACFillPatternSelector(List<ElementAttributeManaged> patterns, FillPatternAttributeManaged selected = null)
		{
		    mAttributes = patterns;
		    mSelected = selected;
			InitializeComponent();
            PopulateListView();
		}

		/// <summary>
		/// Lists mAttributes in the order given, without sorting. Every entry gets a list item, but
		/// an icon is added only for fill pattern entries.
		/// </summary>
		private void PopulateListView()
		{
			var imageList = new System.Windows.Forms.ImageList();
			imageList.ImageSize = new Size(34, 19);
			var containsSelected = false;

			foreach (var attr in mAttributes)
			{
				var filltype = attr as FillPatternAttributeManaged;
				if (filltype != null)
				{
                    imageList.Images.Add(Utility.CreateIconForFillPattern(filltype, Utility.IconSize.Size_32x16, true));
				}
			}

			mListView.SmallImageList = imageList;
			{
			    for (var i = 0; i < mAttributes.Count; i++)
			    {
			        // The image index is the entry's position i, and the Tag holds the attribute
			        // for the selection handler.
			        var listViewItem = new ListViewItem(mAttributes[i].Name, i);
			        listViewItem.Tag = mAttributes[i];
			        mListView.Items.Add(listViewItem);


			        // The match is by case-sensitive name, so an equal-named instance from another
			        // list is still preselected and scrolled into view.
			        if (mSelected != null &&
                        mSelected.Name.Equals(mAttributes[i].Name))
			        {
			            listViewItem.Selected = true;
			            containsSelected = true;
			            listViewItem.EnsureVisible();
			        }
			    }

			    // With no match the list has no selection, so the Select button stays disabled
			    // until the user picks an item.
			    if (!containsSelected)
			    {
			        mListView.SelectedIndices.Clear();
			    }
			}
		}

        /// <summary>
        /// MultiSelect is off, so the count is 0 or 1. When it is 0, the Select button is disabled
        /// and mSelected becomes null.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mListView.SelectedItems.Count == 1)
			{
                mSelectButton.Enabled = true;
                mSelected = (FillPatternAttributeManaged)mListView.SelectedItems[0].Tag;
                CreatePreview(mSelected);
            }
			else
				{
                mSelectButton.Enabled = false;
                mSelected = null;
                }
			}

        /// <summary>
        /// A null attribute blanks the picture and all three labels.
        /// </summary>
        protected override void CreatePreview(FillPatternAttributeManaged attr)
        {
            if (attr == null)
            {
                mPictureBox.Image = null;
                mNameLabel.Text = string.Empty;
                mFlagLabel.Text = string.Empty;
                mGroupLabel.Text = string.Empty;
                return;
            }

            // fillpattern
            mPictureBox.Image = Utility.CreateIconForFillPattern(attr.FillPattern, Utility.IconSize.Size_48x48, true);
            mNameLabel.Text = attr.Name;

            // Bit 0 of Flags chooses the scaling text. For example, Flags 5 (binary 101) gives the
            // scale-with-plan text, and Flags 4 gives the scale-independent text.
            mFlagLabel.Text = ((attr.Flags & 1) == 1) ? Resources.Resources.ACFillPatternSelector_CreatePreview_Scale_with_plan : Resources.Resources.ACFillPatternSelector_CreatePreview_Scale__independent;

            // Solid, symbol and vectorial subtypes each get their own group caption; any other
            // subtype leaves the group label empty.
            switch (attr.SubType)
            {
                case AttributeFillSubType.AttributeSubFillSolid:
                    mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_SOLID_FILLS;
                    break;
                case AttributeFillSubType.AttributeSubFillSymbol:
                    mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_SYMBOL_FILLS;
                    break;
                case AttributeFillSubType.AttributeSubFillVectorial:
                    mGroupLabel.Text = Resources.Resources.ACFillPatternSelector_CreatePreview_VECTORIAL_FILLS;
                    break;
                default:
                    mGroupLabel.Text = string.Empty;
                    break;
            }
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
        /// Places the preview panel at the top, the list from y 60 and the buttons at the bottom
        /// right. The Select button starts disabled until exactly one item is selected.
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
            this.mNameLabel = new System.Windows.Forms.Label();
            this.mGroupLabel = new System.Windows.Forms.Label();
            this.mFlagLabel = new System.Windows.Forms.Label();

            this.mPreviewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.SuspendLayout();

            // select button
            this.mSelectButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.mSelectButton.Location = new System.Drawing.Point(331, 428);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new System.Drawing.Size(75, 23);
            this.mSelectButton.TabIndex = 2;
            this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
            this.mSelectButton.UseVisualStyleBackColor = true;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += new System.EventHandler(OnSelectButtonClick);

            // cancel button
            this.mCancelbutton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.mCancelbutton.Location = new System.Drawing.Point(250, 428);
            this.mCancelbutton.Name = "mCancelbutton";
            this.mCancelbutton.Size = new System.Drawing.Size(75, 23);
            this.mCancelbutton.TabIndex = 2;
            this.mCancelbutton.Text = Resources.Resources.AC_Cancel_Button;
            this.mCancelbutton.UseVisualStyleBackColor = true;
            this.mCancelbutton.Click += new System.EventHandler(OnCancelButtonClick);

            // preview panel
            this.mPreviewPanel.BackColor = System.Drawing.Color.White;
            this.mPreviewPanel.Controls.Add(this.mNameLabel);
            this.mPreviewPanel.Controls.Add(this.mGroupLabel);
            this.mPreviewPanel.Controls.Add(this.mFlagLabel);
            this.mPreviewPanel.Controls.Add(this.mPictureBox);
            this.mPreviewPanel.Location = new System.Drawing.Point(1, 0);
            this.mPreviewPanel.Name = "mPreviewPanel";
            this.mPreviewPanel.Size = new System.Drawing.Size(419, 58);
            this.mPreviewPanel.TabIndex = 4;

            this.mNameLabel.Location = new System.Drawing.Point(65, 5);
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.Name = "mNameLabel";
            this.mNameLabel.Size = new System.Drawing.Size(10, 10);
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.TabIndex = 4;
            this.mNameLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7);
            this.mNameLabel.TabStop = false;

            this.mGroupLabel.Location = new System.Drawing.Point(65, 23);
            this.mGroupLabel.AutoSize = true;
            this.mGroupLabel.Name = "mGroupLabel";
            this.mGroupLabel.Size = new System.Drawing.Size(10, 10);
            this.mGroupLabel.AutoSize = true;
            this.mGroupLabel.TabIndex = 4;
            this.mGroupLabel.Font = new System.Drawing.Font (mNameLabel.Font.FontFamily, 7);
            this.mGroupLabel.TabStop = false;

            this.mFlagLabel.Location = new System.Drawing.Point(65, 40);
            this.mFlagLabel.AutoSize = true;
            this.mFlagLabel.Name = "mFlagLabel";
            this.mFlagLabel.Size = new System.Drawing.Size(10, 10);
            this.mFlagLabel.AutoSize = true;
            this.mFlagLabel.TabIndex = 4;
            this.mFlagLabel.Font = new System.Drawing.Font(mNameLabel.Font.FontFamily, 7);
            this.mFlagLabel.TabStop = false;

            this.mPictureBox.Location = new System.Drawing.Point(5, 4);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(52, 52);
            this.mPictureBox.TabIndex = 3;
            this.mPictureBox.TabStop = false;
            this.mPictureBox.BackColor = System.Drawing.Color.White;

            // list view
            this.mListView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.mListView.Location = new System.Drawing.Point(0, 60);
            this.mListView.MultiSelect = false;
            this.mListView.Name = "mListView";
            this.mListView.Size = new System.Drawing.Size(419, 362);
            this.mListView.TabIndex = 1;
            this.mListView.UseCompatibleStateImageBehavior = false;
            this.mListView.HideSelection = false;
            this.mListView.View = View.SmallIcon;
            this.mListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
            this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.mListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.mListView.MouseLeave += new System.EventHandler(this.OnMouseLeave);

            this.columnHeader1.Width = 190;
            this.columnHeader2.Width = 190;

            // dialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 458);
            this.ControlBox = false;
            this.Controls.Add(this.mListView);
            this.Controls.Add(this.mCancelbutton);
            this.Controls.Add(this.mSelectButton);
            this.Controls.Add(this.mPreviewPanel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(420, 400);
            this.Name = "ACFillPatternSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(OnLoad);
            this.Deactivate += new System.EventHandler(OnDeactivate);
            this.mPreviewPanel.ResumeLayout(false);
            this.mPreviewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
