/*
 * Shows a fixed tool-window dialog listing the material attributes from the caller's list, with an
 * icon, name, fill-pattern swatch and texture marker on each row, and a white header panel that
 * previews one material. PopulateListView builds the rows and stores each attribute in its item's
 * Tag. The selection handler copies the single selected row into mSelected and enables Select,
 * while the inherited mouse handlers preview the hovered row and restore the selected one on
 * leave. The list is owner-drawn: columns 2 and 3 are painted by hand, and every other cell uses
 * default drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GrassHopperConnection;

namespace PelbeRen
{
	using ArchiCADAttributes;

	/// <summary>
	/// The ACMaterialSelector contains the UI code of the material selection
	/// based on the AC_AttributeSelector class.
	/// The ACMaterialSelector class creates an interactive material selector in a Grasshopper script
	/// This selector gives an extra preview for textures
	/// </summary>
	public class ACMaterialSelector : AC_AttributeSelector<MaterialAttributeManaged>
	{
		private IContainer components;
		private ListView materialListView;
		private Button SelectButton;
		private Button Cancelbutton;
		private Panel panel1;
		private Label attrTextureNameLabel;
		private Label attrFillPatternNameLabel;
		private Label attrNameLabel;
		private PictureBox HasTexturePictureBox;
		private PictureBox compositePictureBox;
		private Label attrIndexLabel;
		/// <summary>
		/// Four unlabelled columns, 24, 200, 26 and 18 pixels wide as set in InitializeComponent,
		/// hold the icon, the name, the fill-pattern swatch and the texture marker.
		/// </summary>
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;

		/// <summary>
		/// Initializes a new instance of the ACMaterialSelector class
		/// </summary>
		/// <param name="attributes">List of attributes to select from</param>
		/// <param name="selected">The initially selected Material Attribute</param>
		public ACMaterialSelector(List<ElementAttributeManaged> attributes, MaterialAttributeManaged selected = null)
		{
			mAttributes = attributes;
			mSelected = selected;
			InitializeComponent();
			PopulateListView();
		}

		/// <summary>
		/// populates the listview with the materialAttributeswith the ArchiCAD Indices as the keys
		/// </summary>
		private void PopulateListView()
		{
			// Row icons are 16 by 16, matching the Size_16x16 icons added below, and each call
			// replaces any earlier image list with a new one.
			materialListView.SmallImageList = new ImageList { ImageSize = new Size(16, 16) };

			var itemIsSelected = false;

			// Sorts the caller's list in place with an ordinal comparison, so the order changes
			// for whoever passed it in; "Brick" sorts before "brick" because 'B' (66) is below 'b'
			// (98).
			mAttributes.Sort((a1, a2) => string.Compare(a1.Name, a2.Name, StringComparison.Ordinal));

			foreach (var mat in mAttributes.OfType<MaterialAttributeManaged>())
			{
				materialListView.SmallImageList.Images.Add(Utility.CreateIconForMaterial(mat, Utility.IconSize.Size_16x16));
			}

			for (var i = 0; i < mAttributes.Count; i++)
			{
				var mat = mAttributes[i] as MaterialAttributeManaged;
				if (mat != null)
				{
					// The image index is the row's position in the sorted list, and the two empty
					// subitems give columns 2 and 3 cells for materialListView_DrawSubItem to
					// paint.
					var item = new ListViewItem(string.Empty, i) { Tag = mat };
					item.SubItems.Add(mat.Name);
					item.SubItems.Add(string.Empty);
					item.SubItems.Add(string.Empty);

					materialListView.Items.Add(item);
					// The preselected material is matched by name rather than by reference.
					if (mSelected != null && mSelected.Name.Equals(mAttributes[i].Name))
					{
						item.Selected = true;
						itemIsSelected = true;
						item.EnsureVisible();
					}
				}
			}

			// With no name match, nothing starts selected, so the Select button stays disabled as
			// InitializeComponent left it.
			if (!itemIsSelected)
			{
				materialListView.SelectedIndices.Clear();
			}
		}

		#region controlEvents

		/// <summary>
		/// Sets the material Selection to the list item selected after a single click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void materialListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Exactly one selected row enables Select and becomes the current choice. Zero rows
			// disable Select and clear mSelected, and OnSelectButtonClick only acts while Select
			// is enabled.
			if (materialListView.SelectedItems.Count == 1)
			{
				SelectButton.Enabled = true;
				mSelected = (MaterialAttributeManaged) materialListView.SelectedItems[0].Tag;
				CreatePreview(mSelected);
			}
			else
			{
				SelectButton.Enabled = false;
				mSelected = null;
			}
		}

		/// <summary>
		/// Handles the DrawListViewItem Event for the Material List View
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void materialListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			//Handles details view only.
			if (e.Item.ListView.View != View.Details)
			{
				// Only details view is painted by hand, and there each cell arrives through
				// DrawSubItem; any other view draws whole items the default way.
				e.DrawDefault = true;
			}
		}

		/// <summary>
		/// Handles the DrawSubItemData Event for the Material List View
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void materialListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// Stays true for columns 0 and 1, the icon and the name, which fall through to default
			// drawing.
			var isFirstDraw = true;
			//draw images from imagelist.
			if (e.ColumnIndex == 2)
			{
				// Owner drawing bypasses the normal selection highlight, so it is filled by hand
				// to keep the selected row highlighted across the custom cells.
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				var attr = e.Item.Tag as MaterialAttributeManaged;

				// A swatch is drawn only when the material has a fill pattern with a nonzero
				// FillPattern value, and it is stretched to the cell bounds.
				if (attr.FillPattern != null && attr.FillPattern.FillPattern != 0)
				{
					var myImage = (attr.FillPattern != null) ? Utility.CreateIconForFillPattern(attr.FillPattern, Utility.IconSize.Size_24x16, true) : null;
					var loc = e.Bounds;
					e.Graphics.DrawImage(myImage, loc);
				}

				isFirstDraw = false;
			}
			if (e.ColumnIndex == 3)
			{
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				var attr = e.Item.Tag as MaterialAttributeManaged;
				// The texture marker is drawn at the cell's top-left corner at its own size,
				// without scaling.
				if (attr.HasTexture)
				{
					e.Graphics.DrawImage(Resources.Resources.HasTexture, new PointF(e.Bounds.X, e.Bounds.Y));
				}
				isFirstDraw = false;
			}
			//Sanitize all the other positions with the default drawing
			if (isFirstDraw)
			{
				e.DrawDefault = true;
			}
		}

		#endregion

		/// <summary>
		/// Draws an ownerdraw representation of a list view to the material preview control
		/// </summary>
		/// <param name="attr">The attribute to draw the preview for</param>
		protected override void CreatePreview(MaterialAttributeManaged attr)
		{
			// A null attribute, for example from OnMouseLeave while nothing is selected, empties
			// every label, removes the swatch and hides the texture marker.
			if (attr == null)
			{
				attrNameLabel.Text = string.Empty;
				attrIndexLabel.Text = string.Empty;
				attrFillPatternNameLabel.Text = string.Empty;
				attrTextureNameLabel.Text = string.Empty;
				compositePictureBox.Image = null;
				HasTexturePictureBox.Visible = false;

			}
			else
			{
				attrNameLabel.Text = attr.Name;
				attrIndexLabel.Text = attr.Index.ToString();
				attrFillPatternNameLabel.Text = (attr.FillPattern != null) ? attr.FillPattern.Name : string.Empty;

				// Uses the same nonzero-FillPattern rule as the list cell, but passes false as the
				// last argument where the list passes true.
				compositePictureBox.Image = (attr.FillPattern != null && attr.FillPattern.FillPattern != 0) ?
					Utility.CreateIconForFillPattern(attr.FillPattern, Utility.IconSize.Size_24x16, false) : null;
				
				HasTexturePictureBox.Visible = attr.HasTexture;
				attrTextureNameLabel.Text = attr.HasTexture ? attr.TextureName : string.Empty;
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.materialListView = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.SelectButton = new Button();
			this.Cancelbutton = new Button();
			this.panel1 = new Panel();
			this.attrIndexLabel = new Label();
			this.attrTextureNameLabel = new Label();
			this.attrFillPatternNameLabel = new Label();
			this.attrNameLabel = new Label();
			this.HasTexturePictureBox = new PictureBox();
			this.compositePictureBox = new PictureBox();
			this.panel1.SuspendLayout();
			((ISupportInitialize) (this.HasTexturePictureBox)).BeginInit();
			((ISupportInitialize) (this.compositePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// materialListView
			// 
			this.materialListView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4});
			this.materialListView.FullRowSelect = true;
			this.materialListView.HeaderStyle = ColumnHeaderStyle.None;
			this.materialListView.Location = new Point(0, 58);
			this.materialListView.MultiSelect = false;
			this.materialListView.Name = "materialListView";
			this.materialListView.OwnerDraw = true;
			this.materialListView.Size = new Size(296, 268);
			this.materialListView.TabIndex = 1;
			this.materialListView.UseCompatibleStateImageBehavior = false;
			this.materialListView.HideSelection = false;
			this.materialListView.View = View.Details;
			this.materialListView.DrawItem += new DrawListViewItemEventHandler(this.materialListView_DrawItem);
			this.materialListView.DrawSubItem += new DrawListViewSubItemEventHandler(this.materialListView_DrawSubItem);
			this.materialListView.SelectedIndexChanged += new EventHandler(this.materialListView_SelectedIndexChanged);
			this.materialListView.MouseLeave += new EventHandler(this.OnMouseLeave);
			this.materialListView.MouseMove += new MouseEventHandler(this.OnMouseMove);
			this.materialListView.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 24;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 200;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 26;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Width = 18;
			// 
			// SelectButton
			// 
			this.SelectButton.DialogResult = DialogResult.OK;
			this.SelectButton.Enabled = false;
			this.SelectButton.Location = new Point(207, 334);
			this.SelectButton.Name = "SelectButton";
			this.SelectButton.Size = new Size(75, 23);
			this.SelectButton.TabIndex = 2;
			this.SelectButton.Text = Resources.Resources.AC_Select_Button;
			this.SelectButton.UseVisualStyleBackColor = true;
			this.SelectButton.Click += new EventHandler(this.OnSelectButtonClick);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.DialogResult = DialogResult.Cancel;
			this.Cancelbutton.Location = new Point(126, 334);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new Size(75, 23);
			this.Cancelbutton.TabIndex = 3;
			this.Cancelbutton.Text = Resources.Resources.AC_Cancel_Button;
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new EventHandler(this.OnCancelButtonClick);
			// 
			// panel1
			// 
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.attrIndexLabel);
			this.panel1.Controls.Add(this.attrTextureNameLabel);
			this.panel1.Controls.Add(this.attrFillPatternNameLabel);
			this.panel1.Controls.Add(this.attrNameLabel);
			this.panel1.Controls.Add(this.HasTexturePictureBox);
			this.panel1.Controls.Add(this.compositePictureBox);
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(296, 58);
			this.panel1.TabIndex = 4;
			// 
			// attrIndexLabel
			// 
			this.attrIndexLabel.AutoSize = true;
			this.attrIndexLabel.Location = new Point(3, 4);
			this.attrIndexLabel.Name = "attrIndexLabel";
			this.attrIndexLabel.Size = new Size(0, 13);
			this.attrIndexLabel.TabIndex = 8;
			// 
			// attrTextureNameLabel
			// 
			this.attrTextureNameLabel.AutoSize = true;
			this.attrTextureNameLabel.Location = new Point(37, 40);
			this.attrTextureNameLabel.Name = "attrTextureNameLabel";
			this.attrTextureNameLabel.Size = new Size(0, 13);
			this.attrTextureNameLabel.TabIndex = 7;
			// 
			// attrFillPatternNameLabel
			// 
			this.attrFillPatternNameLabel.AutoSize = true;
			this.attrFillPatternNameLabel.Location = new Point(37, 23);
			this.attrFillPatternNameLabel.Name = "attrFillPatternNameLabel";
			this.attrFillPatternNameLabel.Size = new Size(0, 13);
			this.attrFillPatternNameLabel.TabIndex = 6;
			// 
			// attrNameLabel
			// 
			this.attrNameLabel.AutoSize = true;
			this.attrNameLabel.Location = new Point(37, 6);
			this.attrNameLabel.Name = "attrNameLabel";
			this.attrNameLabel.Size = new Size(0, 13);
			this.attrNameLabel.TabIndex = 5;
			// 
			// HasTexturePictureBox
			// 
			this.HasTexturePictureBox.Image = Resources.Resources.HasTexture;
			this.HasTexturePictureBox.Location = new Point(3, 37);
			this.HasTexturePictureBox.Name = "HasTexturePictureBox";
			this.HasTexturePictureBox.Size = new Size(16, 16);
			this.HasTexturePictureBox.TabIndex = 2;
			this.HasTexturePictureBox.TabStop = false;
			this.HasTexturePictureBox.Visible = false;
			// 
			// compositePictureBox
			// 
			this.compositePictureBox.Location = new Point(3, 20);
			this.compositePictureBox.Name = "compositePictureBox";
			this.compositePictureBox.Size = new Size(24, 16);
			this.compositePictureBox.TabIndex = 1;
			this.compositePictureBox.TabStop = false;
			// 
			// ACMaterialSelector
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(294, 366);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.materialListView);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "ACMaterialSelector";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new EventHandler(this.OnLoad);
			this.Deactivate += new EventHandler(this.OnDeactivate);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize) (this.HasTexturePictureBox)).EndInit();
			((ISupportInitialize) (this.compositePictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
