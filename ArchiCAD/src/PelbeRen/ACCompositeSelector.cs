/*
 * Lists composite attributes, filtered by four element-type toggle buttons, either as large
 * thumbnails or as a detail list with one icon column per element type, and previews the chosen
 * one above the list. The constructor stores the attribute list and any preselected composite,
 * builds the controls, then fills the list. Every toggle or display-mode change refills the list
 * through PopulateListView. Selecting exactly one row sets mSelected, enables the Select button
 * and redraws the preview through the CreatePreview override; any other selection count clears
 * mSelected and disables the button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;
namespace PelbeRen
{
	public partial class ACCompositeSelector : AC_AttributeSelector<CompositeAttributeManaged>
	{
		/// <summary>
		/// Follows the ComboBox: true for index 0 (thumbnails), false for index 1 (details);
		/// PopulateListView reads it to choose which image list gets icons and whether Y/N subitems
		/// are added.
		/// </summary>
		private bool mLargeIconList = true;
		/// <summary>
		/// One filter flag per toggle button, all starting true to match the buttons' initial
		/// Checked state; a composite is listed when any enabled flag matches one of its UseFor
		/// properties.
		/// </summary>
		private bool mShowWall = true;
		private bool mShowSlab = true;
		private bool mShowRoof = true;
		private bool mShowShell = true;

		public ACCompositeSelector(List<ElementAttributeManaged> attributes, CompositeAttributeManaged selected = null)
		{
			mAttributes = attributes;
			// mSelected must be set before PopulateListView runs so that the matching row comes up
			// already selected.
			mSelected = selected;
			InitializeComponent();
			PopulateListView();
		}

		#region "UI"
		private void PopulateListView()
		{
			var largeImages = new ImageList { ImageSize = new Size(28, 28) };
			var smallImages = new ImageList { ImageSize = new Size(24, 16) };

			listView1.Items.Clear();
			var selectionSet = false;
			
			// First pass only builds icons; each call fills just one of the two image lists and
			// leaves the other empty.
			foreach (var eAttr in mAttributes.OfType<CompositeAttributeManaged>())
			{
				if (eAttr == null || !(mShowWall && eAttr.UseForWall || mShowSlab && eAttr.UseForSlab || mShowRoof && eAttr.UseForRoof || mShowShell && eAttr.UseForShell))
					continue;
				if (mLargeIconList)
				{
					largeImages.Images.Add(Utility.CreateIconForComposite(eAttr, Utility.IconSize.Size_32x32, true));
				}
				else
				{
					smallImages.Images.Add(Utility.CreateIconForComposite(eAttr, Utility.IconSize.Size_24x16, false));
				}
			}

			listView1.LargeImageList = largeImages;
			listView1.SmallImageList = smallImages;

			// The image index counts only composites that pass the filter, so both loops must use
			// the same condition. If the second composite is filtered out, the third gets index 1,
			// the second image added above.
			var i = 0;
			foreach (var eAttr in mAttributes.OfType<CompositeAttributeManaged>())
			{
				if (eAttr == null || !(mShowWall && eAttr.UseForWall || mShowSlab && eAttr.UseForSlab || mShowRoof && eAttr.UseForRoof || mShowShell && eAttr.UseForShell))
					continue;
				var lv = new ListViewItem(eAttr.Name, i++)
				{
					Tag = eAttr
				};
				if (!mLargeIconList)
				{
					lv.SubItems.Add(eAttr.UseForWall ? "Y" : "N");
					lv.SubItems.Add(eAttr.UseForSlab ? "Y" : "N");
					lv.SubItems.Add(eAttr.UseForRoof ? "Y" : "N");
					lv.SubItems.Add(eAttr.UseForShell ? "Y" : "N");
				}
				listView1.Items.Add(lv);
				// Matching is by Name, not by reference, so every listed composite with the same
				// name as mSelected gets selected.
				if (mSelected != null && mSelected.Name.Equals(eAttr.Name))
				{
					lv.Selected = true;
					selectionSet = true;
					lv.EnsureVisible();
				}
			}
			// If the preselected composite was filtered out, no row stays selected.
			if (!selectionSet)
				listView1.SelectedIndices.Clear();
			listView1.Refresh();
		}
#endregion

		#region "UI Callbacks"
		private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Draw the background of the item.
			e.DrawBackground();
			e.DrawFocusRectangle();

			// Index 0 is the "Thumb" entry; any other index draws the list bitmap.
			if (e.Index == 0)
			{
				// Draw the Thumbnail Bitmap
				e.Graphics.DrawImage(Resources.Resources.ProfileSelector_Preview_Thumbnails, new PointF(e.Bounds.X, e.Bounds.Y));
			}
			else
			{
				// Draw the List Bitmap
				e.Graphics.DrawImage(Resources.Resources.ProfileSelector_Preview_List, new PointF(e.Bounds.X, e.Bounds.Y));
			}
		}

		private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			// Only the Details view is custom-drawn, per subitem; the other views use default
			// rendering.
			if (e.Item.ListView.View != View.Details)
			{
				e.DrawDefault = true;
			}
		}

		private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			var drawDefault = true;
			// Columns 1 to 4 hold the Wall, Slab, Roof and Shell Y/N subitems. Each paints its own
			// highlight when the row is selected and an icon only for "Y"; column 0 (the name) is
			// drawn by default.
			if (e.ColumnIndex == 1)
			{
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				if (e.SubItem.Text.Equals("Y"))
				{
					e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Wall, new PointF(e.Bounds.X, e.Bounds.Y));
				}
				drawDefault = false;
			}
			if (e.ColumnIndex == 2)
			{
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				if (e.SubItem.Text.Equals("Y"))
				{
					e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Slab, new PointF(e.Bounds.X, e.Bounds.Y));
				}
				drawDefault = false;
			}
			if (e.ColumnIndex == 3)
			{
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				if (e.SubItem.Text.Equals("Y"))
				{
					e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Roof, new PointF(e.Bounds.X, e.Bounds.Y));
				}
				drawDefault = false;
			}
			if (e.ColumnIndex == 4)
			{
				if (e.Item.Selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
				}
				if (e.SubItem.Text.Equals("Y"))
				{
					e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Shell, new PointF(e.Bounds.X, e.Bounds.Y));
				}
				drawDefault = false;
			}
			if (drawDefault)
			{
				e.DrawDefault = true;
			}
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView1.SelectedItems.Count == 1)
			{
				SelectButton.Enabled = true;
				mSelected = (CompositeAttributeManaged)listView1.SelectedItems[0].Tag;
				CreatePreview(mSelected);
			}
			else
			{
				SelectButton.Enabled = false;
				mSelected = null;
			}

		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Comparing against mLargeIconList means that picking the mode already shown does not
			// rebuild the list.
			if (ComboBox.SelectedIndex == 0 && !mLargeIconList)
			{
				mLargeIconList = true;
				listView1.View = View.LargeIcon;
				PopulateListView();
			}

			if (ComboBox.SelectedIndex == 1 && mLargeIconList)
			{
				mLargeIconList = false;
				listView1.View = View.Details;
				PopulateListView();
			}
		}

		private void WallChanged(object sender, EventArgs e)
		{
			mShowWall = WallButton.Checked;
			// Unchecking all four toggles leaves the list empty, since no composite passes the
			// filter.
			PopulateListView();
		}

		private void SlabChanged(object sender, EventArgs e)
		{
			mShowSlab = SlabButton.Checked;
			PopulateListView();
		}

		private void RoofChanged(object sender, EventArgs e)
		{
			mShowRoof = RoofButton.Checked;
			PopulateListView();
		}

		private void ShellChanged(object sender, EventArgs e)
		{
			mShowShell = ShellButton.Checked;
			PopulateListView();
		}

		protected override void CreatePreview(CompositeAttributeManaged attribute)
		{
			// A null attribute blanks every preview control and hides the type and size icons.
			if (attribute == null)
			{
				CompositeImagePictureBox.Image = null;
				NameLabel.Text = string.Empty;
				SizeLabel.Text = string.Empty;
				WallPictureBox.Visible = false;
				SlabPictureBox.Visible = false;
				RoofPictureBox.Visible = false;
				ShellPictureBox.Visible = false;
				SizePicture.Visible = false;
				IsCorePictureBox.Image = null;
				return;
			}

			var icon = Utility.CreateIconForComposite(attribute, Utility.IconSize.Size_80x80, true);

			CompositeImagePictureBox.Image = icon;
			NameLabel.Text = attribute.Name;
			// The thickness is scaled by 1000 (0.25 shows as 250) and formatted with the user's
			// culture, so the decimal separator follows the locale.
			SizeLabel.Text = (Utility.GetCompoziteThickness(attribute) * 1000).ToString(CultureInfo.CurrentCulture);
			WallPictureBox.Visible = attribute.UseForWall;
			SlabPictureBox.Visible = attribute.UseForSlab;
			RoofPictureBox.Visible = attribute.UseForRoof;
			ShellPictureBox.Visible = attribute.UseForShell;

			IsCorePictureBox.Image = attribute.IsCore
				? Resources.Resources.Core
				: Resources.Resources.NoCore;
				
			SizePicture.Visible = true;
		}
		#endregion
	}
}
