/*
 * Shows a filterable list of profile attributes, with a preview of the chosen one, so the user can
 * pick one profile. PopulateListView rebuilds the list from mAttributes whenever the wall, column
 * and beam toggles or the display mode change, using the m-prefixed flags below as its filter and
 * view state. Selecting a row runs listView1_SelectedIndexChanged, which sets mSelected and calls
 * CreatePreview to fill the upper panel. The Select button is enabled only for a single selected
 * profile that has hatch polygons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using PelbeRen.Resources;
using GrassHopperConnection;

namespace PelbeRen
{
  public partial class ACProfileSelector : ArchiCADAttributes.AC_AttributeSelector<ProfileAttributeManaged>
  {
    /// <summary>
    /// True for thumbnail view, false for the detail list; it must match listView1.View and
    /// ComboBox.SelectedIndex, which ComboBox_SelectedIndexChanged keeps in step.
    /// </summary>
    private bool mLargeIconList = true;
    private bool mShowWall = true;
    private bool mShowColumn = true;
    private bool mShowBeam = true;

    public ACProfileSelector(List<ElementAttributeManaged> attributes, ProfileAttributeManaged selected = null)
    {
      mAttributes = attributes;
      mSelected = selected;
      InitializeComponent();
      PopulateListView();
    }
    /// <summary>
    /// Runs two passes over the same filtered profiles, one building images and one building items,
    /// so the nth shown item uses the nth image; both filters must stay identical or thumbnails
    /// will belong to the wrong profiles.
    /// </summary>
    private void PopulateListView()
    {
      ImageList imageList = new System.Windows.Forms.ImageList() { ImageSize = new Size(54, 54) };
      listView1.Items.Clear();
      bool bSelectedFound = false;
      foreach (ProfileAttributeManaged profileAttribute in mAttributes.OfType<ProfileAttributeManaged>())
      {
        // A profile is shown if any enabled toggle matches any of its types; for example, a
        // wall-only profile is hidden once the wall toggle is off, even if column and beam stay
        // on.
        if (profileAttribute != null && (
          (mShowWall && profileAttribute.WallType) ||
          (mShowColumn && profileAttribute.ColumnType) ||
          (mShowBeam && profileAttribute.BeamType)))
        {
          if (mLargeIconList && profileAttribute.Image != null)
          {
            using (MemoryStream memoryStream = new MemoryStream(profileAttribute.Image))
            {
              try
              {
                // The decoded image is copied into a new Bitmap because an image read from a
                // stream depends on that stream, which is disposed at the end of this block.
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(memoryStream, true, true))
                {
                  imageList.Images.Add(new System.Drawing.Bitmap(image));
                }
              }
              catch (Exception ex)
              {
                // Adding a fallback icon when decoding fails keeps exactly one image per shown
                // profile, so the image indexes stay aligned.
                imageList.Images.Add(Resources.Resources.Input_Param_Profile_Icon);
              }
            }
          }
          else if (mLargeIconList)
          {
            imageList.Images.Add(Resources.Resources.Input_Param_Profile_Icon);
          }
        }
      }
      listView1.LargeImageList = imageList;

      {
        ListViewItem element;
        int index = 0;
        foreach (ProfileAttributeManaged profileAttribute in mAttributes.OfType<ProfileAttributeManaged>())
        {
          if (profileAttribute != null && (
            (mShowWall && profileAttribute.WallType) ||
            (mShowColumn && profileAttribute.ColumnType) ||
            (mShowBeam && profileAttribute.BeamType)))
          {
            // In the detail list no images are added, but index still counts up; it only matters
            // in thumbnail view.
            element = new ListViewItem(profileAttribute.Name, index++) { Tag = profileAttribute };
            if (!mLargeIconList)
            {
              element.SubItems.Add(profileAttribute.WallType ? "Y" : "N");
              element.SubItems.Add(profileAttribute.ColumnType ? "Y" : "N");
              element.SubItems.Add(profileAttribute.BeamType ? "Y" : "N");
            }
            listView1.Items.Add(element);
            // Matching is by name, so every shown profile with the previous selection's name gets
            // selected.
            if (mSelected != null && mSelected.Name.Equals(profileAttribute.Name))
            {
              element.Selected = true;
              bSelectedFound = true;
              element.EnsureVisible();
            }
          }
        }
        
        // Clearing the selection when the previous profile is filtered out means no hidden profile
        // stays selected.
        if (!bSelectedFound)
        {
          listView1.SelectedIndices.Clear();
        }
        listView1.Refresh();
      }
    }
    private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
    {
      e.DrawBackground();
      e.DrawFocusRectangle();
      e.Graphics.DrawImage(e.Index == 0 ? global::PelbeRen.Resources.Resources.ProfileSelector_Preview_Thumbnails : global::PelbeRen.Resources.Resources.ProfileSelector_Preview_List, new PointF(e.Bounds.X, e.Bounds.Y));
    }
    /// <summary>
    /// Only the Details view is custom-drawn; in it this does nothing and each cell is drawn by
    /// listView1_DrawSubItem.
    /// </summary>
    private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      if (e.Item.ListView.View != System.Windows.Forms.View.Details)
      {
        e.DrawDefault = true;
      }
    }
    /// <summary>
    /// Columns 1 to 3 hold "Y" or "N" for wall, column and beam; they are drawn as an icon for "Y"
    /// and left blank for "N", over the highlight colour when the row is selected. Column 0, the
    /// name, is drawn normally.
    /// </summary>
    private void listView1_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
      bool drawDefault = true;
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
          e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Column, new PointF(e.Bounds.X, e.Bounds.Y));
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
          e.Graphics.DrawImage(Resources.Resources.Favorites_ContextMenu_Beam, new PointF(e.Bounds.X, e.Bounds.Y));
        }
        drawDefault = false;
      }
      if (drawDefault)
      {
        e.DrawDefault = true;
      }
    }
    /// <summary>
    /// A profile without hatch polygons is still previewed, but mSelected is cleared so it cannot
    /// be chosen.
    /// </summary>
    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (listView1.SelectedItems.Count == 1)
      {
        mSelected = (ProfileAttributeManaged)listView1.SelectedItems[0].Tag;
        CreatePreview(mSelected);
        if (mSelected.HatchPolys != null && mSelected.HatchPolys.Count > 0)
        {
          SelectButton.Enabled = true;
        }
        else
        {
          mSelected = null;
        }
      }
      else
      {
        SelectButton.Enabled = false;
        mSelected = null;
      }
    }
    /// <summary>
    /// Index 0 is thumbnails and 1 is the detail list; the flag check stops a rebuild when the
    /// chosen mode is already shown.
    /// </summary>
    private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (ComboBox.SelectedIndex == 0 && !mLargeIconList)
      {
        mLargeIconList = true;
        listView1.View = System.Windows.Forms.View.LargeIcon;
        PopulateListView();
      }
      if (ComboBox.SelectedIndex == 1 && mLargeIconList)
      {
        mLargeIconList = false;
        listView1.View = System.Windows.Forms.View.Details;
        PopulateListView();
      }
    }
    private void WallChanged(object sender, EventArgs e)
    {
      mShowWall = WallButton.Checked;
      PopulateListView();
    }
    private void ColumnChanged(object sender, EventArgs e)
    {
      mShowColumn = ColumnButton.Checked;
      PopulateListView();
    }
    private void BeamChanged(object sender, EventArgs e)
    {
      mShowBeam = BeamButton.Checked;
      PopulateListView();
    }

    /// <summary>
    /// A null attribute clears every preview control.
    /// </summary>
    protected override void CreatePreview(ProfileAttributeManaged attribute)
    {
      if (attribute == null)
      {
        ProfilePictureBox.Image = null;
        IsCorePictureBox.Image = null;
        NameLabel.Text = string.Empty;
        SizeLabel.Text = string.Empty;
        WallPictureBox.Visible = false;
        ColumnPictureBox.Visible = false;
        BeamPictureBox.Visible = false;
      }
      else
      {
        // A profile with no image data leaves the preview picture unchanged.
        if (attribute.Image != null)
        {
          using (MemoryStream memoryStream = new MemoryStream(attribute.Image))
          {
            try
            {
              using (System.Drawing.Image image = System.Drawing.Image.FromStream(memoryStream, true, true))
              {
                ProfilePictureBox.Image = new System.Drawing.Bitmap(image);
              }
            }
            catch (Exception ex)
            {
              ProfilePictureBox.Image = Resources.Resources.Input_Param_Profile_Icon;
            }
          }
        }
        NameLabel.Text = attribute.Name;
        // A profile with no hatch polygons gets an error text instead of a size.
        if (attribute.HatchPolys == null || attribute.HatchPolys.Count < 1)
        {
          SizeLabel.Text = Resources.Resources.AC_ProfileSelector_Error_Invalid_Profile;
        }
        else
        {
          Utility.ProfileSize ps = Utility.GetProfileSize(attribute);
          // Sizes are scaled by 1000 and rounded; for example, 0.25 by 0.4 shows "250 x 400".
          SizeLabel.Text = Math.Round(ps.horizontalSize * 1000) + " x " + Math.Round(ps.verticalSize * 1000);
          WallPictureBox.Visible = attribute.WallType;
          ColumnPictureBox.Visible = attribute.ColumnType;
          BeamPictureBox.Visible = attribute.BeamType;
          // A ComponentType of 1 shows the core icon; any other value shows the no-core icon.
          IsCorePictureBox.Image = attribute.ComponentType == 1 ? Resources.Resources.Core : Resources.Resources.NoCore;
        }
      }
    }
  }
}
