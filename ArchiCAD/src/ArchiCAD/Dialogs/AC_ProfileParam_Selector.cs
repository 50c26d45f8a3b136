/*
 * Shows a dialog for picking one AC_Profile and browsing its parameters. The left panel lists
 * profiles either as large icons or as grid rows. The Wall, Column and Beam buttons filter that
 * list. The right panel lists the selected profile's parameters, filtered by the search box.
 * Choosing a profile in either view, or in the combo box, updates Selected, the preview, and then
 * the parameter grid. The filter buttons map to bits of the profile's SelectorFlags: bit 0 is
 * Wall, bit 1 is Column, bit 2 is Beam. The constructor reads these bits and OnClosing writes them
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using System.ComponentModel;
using ArchiCAD.Base;
using ArchiCAD.Utility;
using ArchiCAD.Resources;
using System.Collections.ObjectModel;
using System.Globalization;
using ArchiCAD;

namespace ArchiCAD.Dialogs
{
    public partial class AC_ProfileParam_Selector : AC_AttributeSelector<AC_Profile>
    {
        /// <summary>
        /// One ListItem per profile that passed the role filter, with Tag holding the profile.
        /// Whichever populate method ran last rebuilds it. The combo box text filter narrows from
        /// it without changing it.
        /// </summary>
        private ListItemCollection profileCollection;
        /// <summary>
        /// True while the icon list is shown. It decides which view the combo box selection
        /// searches and how OnMouseMove finds the hovered profile.
        /// </summary>
        bool mLargeIconList = true;

        /// <summary>
        /// InitializeComponent must run before the buttons are touched because it creates them. All
        /// three filters start checked. A selected profile then overrides each from its flag bit,
        /// so SelectorFlags 5 (binary 101) leaves Wall and Beam checked and Column unchecked.
        /// </summary>
        public AC_ProfileParam_Selector(List<AC_Profile> attributes, AC_Profile selected = null) : base(attributes, selected)
        {
            profileCollection = new ListItemCollection();

            Selected = selected;

            InitializeComponent();

            WallButton.Checked = true;
            ColumnButton.Checked = true;
            BeamButton.Checked = true;

            if(selected != null)
            {
                WallButton.Checked = (selected.SelectorFlags & (1 << 0)) == (1 << 0);
                ColumnButton.Checked = (selected.SelectorFlags & (1 << 1)) == (1 << 1);
                BeamButton.Checked = (selected.SelectorFlags & (1 << 2)) == (1 << 2);
            }

            // Exactly one display-mode button starts checked. ProfileGridViewButton stands for the
            // icon list here, since it leads to ViewChanged(true).
            ProfileGridViewButton.Checked = mLargeIconList;
            ProfileListViewButton.Checked = !mLargeIconList;

            PopulateListView();
            PopulateParameterView();
        }

        /// <summary>
        /// Draws the preview of the profile passed to the constructor and repaints the icon list
        /// before the base load handling. A null Selected clears the preview.
        /// </summary>
        protected void OnLoad(object sender, EventArgs e)
        {
            CreatePreview(Selected);
            ProfileListView.Invalidate();

            base.OnLoad(sender, e);
        }

        /// <summary>
        /// Copies the filter buttons back into the selected profile's flags so they can be restored
        /// when the dialog opens again. Each bit is set or cleared on its own and other bits are
        /// untouched. For example, flags 7 with Column unchecked become 7 &amp; ~2 = 5. Nothing is
        /// written when Selected is null.
        /// </summary>
        protected void OnClosing(object sender, CancelEventArgs e)
        {
            if(Selected != null)
            {
                if (WallButton.Checked)
                    Selected.SelectorFlags |= (1 << 0);
                else
                    Selected.SelectorFlags &= ~(1 << 0);

                if (BeamButton.Checked)
                    Selected.SelectorFlags |= (1 << 2);
                else
                    Selected.SelectorFlags &= ~(1 << 2);

                if (ColumnButton.Checked)
                    Selected.SelectorFlags |= (1 << 1);
                else
                    Selected.SelectorFlags &= ~(1 << 1);
            }             
        }

        /// <summary>
        /// Rebuilds the icon list, the combo box items and profileCollection from mItems. mItems is
        /// sorted in place first. A profile is kept if any checked button matches a role it
        /// supports, so a wall-only profile disappears when just Wall is unchecked. The Select
        /// button is enabled here only when the kept set contains Selected; it is never disabled
        /// here.
        /// </summary>
        private void PopulateListView()
        {
            profileCollection.Clear();
            ProfileListView.Items.Clear();
            ProfileComboBox.Items.Clear();

            if (mItems != null)
            {
                mItems.Sort();
                foreach (AC_Profile attr in mItems.OfType<AC_Profile>())
                {
                    if(attr != null)
                    {
                        if (
                            (WallButton.Checked && attr.IsWall) ||
                            (ColumnButton.Checked && attr.IsColumn) ||
                            (BeamButton.Checked && attr.IsBeam))
                        {
                            IconItem item = new IconItem
                            {
                                Text = attr.Name,
                                Image = attr.CreateImage(54, 54).ToEto(),
                                Tag = attr
                            };
                            profileCollection.Add(new ListItem() { Text = attr.Name, Tag = attr });
                            // Matches by reference, so only the same profile object is
                            // pre-selected.
                            if (this.Selected == attr)
                            {
                                item.Selected = true;
                                this.SelectButton.Enabled = true;
                            }

                            ProfileListView.AddItem(item);
                        }
                    }
                }
            }
                
            ProfileComboBox.Items.AddRange(profileCollection);
        }

        /// <summary>
        /// Applies the same role filter as PopulateListView but produces grid rows. The whole
        /// DataStore is replaced rather than cleared item by item. When mItems is null the grid
        /// keeps its previous rows, and the combo box is left empty.
        /// </summary>
        private void PopulateGridView()
        {
            profileCollection.Clear();
            ProfileComboBox.Items.Clear();

            var collection = new ObservableCollection<ProfileAttributePOCO<AC_Profile>>();
            if (mItems != null)
            {
                mItems.Sort();
                int count = 0;
                foreach (AC_Profile attr in mItems.OfType<AC_Profile>())
                {
                    if(attr != null)
                    {
                        if (
                            (WallButton.Checked && attr.IsWall) ||
                            (ColumnButton.Checked && attr.IsColumn) ||
                            (BeamButton.Checked && attr.IsBeam))
                        {
                            collection.Add(new ProfileAttributePOCO<AC_Profile>(attr));
                            profileCollection.Add(new ListItem() { Text = attr.Name, Tag = attr });
                        }
                        if (this.Selected == attr)
                        {
                            ProfileGridView.SelectRow(count);
                            this.SelectButton.Enabled = true;
                        }

                        count++;
                    }
                }
                // Replaces the name-based cells from InitializeComponent with typed property
                // bindings on the row objects. These are rebuilt on every call.
                ProfileGridColumn1.DataCell = new Eto.Forms.TextBoxCell
                {
                    Binding = Binding.Property((ProfileAttributePOCO<AC_Profile> r) => r.Name)
                };

                ProfileGridColumn2.DataCell = new Eto.Forms.ImageViewCell
                {
                    Binding = Binding.Property((ProfileAttributePOCO<AC_Profile> r) => r.WallIconIfAny)
                };

                ProfileGridColumn3.DataCell = new Eto.Forms.ImageViewCell
                {
                    Binding = Binding.Property((ProfileAttributePOCO<AC_Profile> r) => r.ColumnIconIfAny)
                };

                ProfileGridColumn4.DataCell = new Eto.Forms.ImageViewCell
                {
                    Binding = Binding.Property((ProfileAttributePOCO<AC_Profile> r) => r.BeamIconIfAny)
                };

                ProfileGridView.DataStore = collection;
            }

            ProfileComboBox.Items.AddRange(profileCollection);
        }

        /// <summary>
        /// A profile is previewed even when it has no hatch, so its invalid-profile text appears.
        /// Selected is then reset to null so it cannot be chosen. Clearing the selection disables
        /// the Select button. The parameter grid is rebuilt in every case.
        /// </summary>
        private void ProfileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProfileListView.SelectedItem != null)
            {
                AC_Profile attr = (ProfileListView.SelectedItem as IconItem).Tag as AC_Profile;
                if (attr != null)
                {
                    Selected = attr;
                    CreatePreview(Selected);
                }
                if (attr.HasHatch)
                    SelectButton.Enabled = true;
                else
                    Selected = null;
            }
            else
            {
                SelectButton.Enabled = false;
                Selected = null;
            }

            PopulateParameterView();
        }

        /// <summary>
        /// Any selected row enables the Select button. Selected keeps the row's profile only when
        /// that profile has a hatch. Otherwise it is previewed and Selected becomes null.
        /// </summary>
        private void ProfileGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProfileGridView.SelectedItem != null)
            {
                SelectButton.Enabled = true;

                ProfileAttributePOCO<AC_Profile> item = ProfileGridView.SelectedItem as ProfileAttributePOCO<AC_Profile>;
                if (item != null)
                {
                    Selected = item.Attrib;
                    CreatePreview(Selected);

                    if (item.Attrib.HasHatch)
                        SelectButton.Enabled = true;
                    else
                        Selected = null;
                }
            }
            else
            {
                SelectButton.Enabled = false;
                Selected = null;
            }

            PopulateParameterView();
        }

        /// <summary>
        /// Only one of the two profile views lives in middleTableLayout at a time, so the cell is
        /// emptied and refilled. The chosen view is then repopulated, because filter changes may
        /// have happened while it was hidden. Its Visible flag is set to match.
        /// </summary>
        private void ViewChanged(bool grid)
        {
            middleTableLayout.RemoveAll();

            if (grid)
            {
                middleTableLayout.Add(ProfileListView, 0, 0, false, false);

                mLargeIconList = true;
                ProfileListView.View = View.LargeIcon;
                PopulateListView();
                PopulateParameterView();

                ProfileListView.Visible = true;
                ProfileGridView.Visible = false;
            }
            else
            {
                middleTableLayout.Add(ProfileGridView, 0, 0, false, false);

                mLargeIconList = false;
                PopulateGridView();
                PopulateParameterView();

                ProfileListView.Visible = false;
                ProfileGridView.Visible = true;
            }
        }

        /// <summary>
        /// Keeps the two display-mode buttons mutually exclusive. Checking one unchecks the other
        /// and switches views. Unchecking the active one while the other is also unchecked
        /// re-checks it, so one mode stays active.
        /// </summary>
        private void ProfileGridViewButton_CheckedStateChanged(object sender, EventArgs e)
        {
            if (ProfileGridViewButton.Checked)
            {
                ProfileListViewButton.Checked = false;
                ViewChanged(true);
            }
            else if (!ProfileListViewButton.Checked)
                ProfileGridViewButton.Checked = true;
        }

        private void ProfileListViewButton_CheckedStateChanged(object sender, EventArgs e)
        {
            if (ProfileListViewButton.Checked)
            {
                ProfileGridViewButton.Checked = false;
                ViewChanged(false);
            }
            else if (!ProfileGridViewButton.Checked)
                ProfileListViewButton.Checked = true;
        }

        /// <summary>
        /// Both views are rebuilt on any filter change, whichever one is shown. Both use the same
        /// filter, so profileCollection holds the same profiles afterward.
        /// </summary>
        void Button_CheckedStateChanged(object sender, EventArgs e)
        {
            PopulateListView();
            PopulateGridView();
            PopulateParameterView();
        }

        /// <summary>
        /// A null profile blanks the preview. The role icons get empty transparent bitmaps so their
        /// slots keep a size. A profile without a hatch only changes the image and the name label.
        /// Its size, role and core icons keep whatever the previous preview showed.
        /// </summary>
        protected override void CreatePreview(AC_Profile attr)
        {
            if (attr == null)
            {
                this.ProfileImageView.Image = null;
                this.IsCoreImageView.Image = null;
                this.NameLabel.Text = string.Empty;
                this.SizeLabel.Text = string.Empty;

                this.WallImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(16, 16), Eto.Drawing.PixelFormat.Format32bppRgba);
                this.ColumnImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(16, 16), Eto.Drawing.PixelFormat.Format32bppRgba);
                this.BeamImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(16, 16), Eto.Drawing.PixelFormat.Format32bppRgba);
            }
            else
            {
                // Starts from a default large icon, then tries the profile's own image. If
                // converting that image throws, a parameter icon is used instead.
                this.ProfileImageView.Image = ImageResources.ACObjectLarge.ToEto();
                if (attr.Image != null)
                {
                    try
                    {
                        this.ProfileImageView.Image = attr.Image.ToEto();
                    }
                    catch(Exception)
                    {
                        this.ProfileImageView.Image = ImageResources.Input_Param_Profile_Icon.ToEto();
                    }
                }
                if (attr.HasHatch == false)
                    this.NameLabel.Text = Resources.Resources.AC_ProfileSelector_Error_Invalid_Profile;
                else
                {
                    this.NameLabel.Text = attr.Name;
                    // Both sizes pass through ConvertToGh with argument 1 and are formatted with
                    // "N" plus the active document's distance display precision. With precision 2
                    // and converted values 0.3 and 0.5, the label reads "0.30 x 0.50", with
                    // separators from the current culture.
                    this.SizeLabel.Text = (AC_Utility.Geometry.ConvertToGh(attr.HorizontalSize,1)).ToString("N" + RhinoDoc.ActiveDoc.DistanceDisplayPrecision.ToString()) + " x " + (AC_Utility.Geometry.ConvertToGh(attr.VerticalSize, 1)).ToString("N" + RhinoDoc.ActiveDoc.DistanceDisplayPrecision.ToString());

                    if (attr.IsWall) this.WallImageView.Image = ImageResources.Input_Param_Wall.ToEto();
                    else this.WallImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(18, 16), Eto.Drawing.PixelFormat.Format32bppRgba);
                    if (attr.IsColumn) this.ColumnImageView.Image = ImageResources.Input_Param_Colu.ToEto();
                    else this.ColumnImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(18, 16), Eto.Drawing.PixelFormat.Format32bppRgba);
                    if (attr.IsBeam) this.BeamImageView.Image = ImageResources.Input_Param_Beam.ToEto();
                    else this.BeamImageView.Image = new Eto.Drawing.Bitmap(new Eto.Drawing.Size(18, 16), Eto.Drawing.PixelFormat.Format32bppRgba);

                    // ComponentType 1 shows the core icon; any other value shows the no-core icon.
                    this.IsCoreImageView.Image = (attr.ComponentType == 1 ? ImageResources.Core.ToEto() : ImageResources.NoCore.ToEto());
                }
            }
        }

        /// <summary>
        /// Double-clicking acts like the Select button, but only while a profile is selected.
        /// </summary>
        protected void OnMouseDoubleClick(object sender, MouseEventArgs args)
        {
            if (Selected != null)
                OnSelectButtonClick(sender, new EventArgs());
        }

        protected void OnCellDoubleClick(object sender, GridCellMouseEventArgs eventArgs)
        {
            if (Selected != null)
                OnSelectButtonClick(sender, new EventArgs());
        }

        /// <summary>
        /// Previews whatever is under the pointer without changing Selected. In icon mode, having
        /// no hovered item clears the preview. In grid mode, a negative row from GetRowAtPosition
        /// means the pointer is outside the rows, and the preview is left as it is. Otherwise the
        /// row index reads the matching element of the grid's DataStore.
        /// </summary>
        protected void OnMouseMove(object sender, MouseEventArgs args)
        {
            if(mLargeIconList)
            {
                if (sender is IconGridLayout<IconItem>)
                {
                    if (ProfileListView.HoveredItem != null)
                    {
                        AC_Profile item = ProfileListView.HoveredItem as AC_Profile;
                        if (item != null)
                        {
                            this.CreatePreview(item);
                        }
                    }
                    else
                        CreatePreview(null);
                }
            }
            else
            {
                ACGridView grid = sender as ACGridView;
                if (grid != null)
                {
                    int row = grid.GetRowAtPosition(args);
                    if (row < 0) return;
                        
                    ProfileAttributePOCO<AC_Profile> hovered = grid.DataStore.ElementAt(row) as ProfileAttributePOCO<AC_Profile>;
                    if (hovered != null)
                    {
                        AC_Profile item = hovered.Attrib;
                        this.CreatePreview(item);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the parameter grid from the selected profile's parameters. Only names
        /// containing the search text, compared ordinally and ignoring case, are kept. An empty
        /// search keeps every parameter, since IndexOf of an empty string returns 0. When mSelected
        /// is null the grid's DataStore is not replaced and still shows its previous contents.
        /// </summary>
        private void PopulateParameterView()
        {
            string searchString = ParameterSearchBox.Text;
            SelectableFilterCollection<ProfileParamAttributePOCO> parameterCollection = new SelectableFilterCollection<ProfileParamAttributePOCO>(ParameterGridView);
            if (mSelected != null)
            {
                foreach (AC_ProfileParam param in mSelected.Parameters)
                {
                    if(param != null)
                        if (param.Name.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            parameterCollection.Add(new ProfileParamAttributePOCO(param));
                        }
                }

                this.ParamNameGridColumn1.DataCell = new ProfileParamCustomCheckCell();
                this.ParamNameGridColumn2.DataCell = new Eto.Forms.TextBoxCell
                {
                    Binding = Binding.Property((ProfileParamAttributePOCO r) => r.Name)
                };

                ParameterGridView.DataStore = parameterCollection;
            }
        }

        /// <summary>
        /// Narrows the combo box drop-down to profiles whose names contain the typed text. The
        /// comparison ignores case and uses the current UI culture, so typing "beam" keeps "Steel
        /// Beam A". Empty text restores the full set. Because profileCollection itself is never
        /// narrowed, each keystroke filters from all profiles again.
        /// </summary>
        private void ProfileComboBox_TextChanged(object sender, EventArgs e)
        {
            ListItemCollection temp;

            temp = new ListItemCollection();

            if (ProfileComboBox.Text == string.Empty)
            {
                temp = this.profileCollection;
            }
            else
            {
                string val = ProfileComboBox.Text;
                CompareInfo comp = CultureInfo.CurrentUICulture.CompareInfo;
                foreach (IListItem item in this.profileCollection)
                {
                    if (comp.IndexOf(item.Text, val, CompareOptions.IgnoreCase) >= 0)
                    {
                        temp.Add(item);
                    }
                }
            }

            ProfileComboBox.Items.Clear();
            ProfileComboBox.Items.AddRange(temp);
            ProfileComboBox.AutoComplete = true;
            ProfileComboBox.Invalidate();
        }

        /// <summary>
        /// Rebuilding the grid can take focus from the search box. So focus is restored, any
        /// selection is cleared and the caret is moved to the end of the text so typing can
        /// continue.
        /// </summary>
        private void ParameterSearchBox_TextChanged(object sender, EventArgs e)
        {
            PopulateParameterView();

            ParameterSearchBox.Focus();
            ParameterSearchBox.Selection = new Range<int>();
            if (ParameterSearchBox.Text.Count() > 0)
                ParameterSearchBox.CaretIndex = ParameterSearchBox.Text.Count();
        }

        /// <summary>
        /// Finds the chosen profile by reference in whichever view is shown. The grid selects the
        /// first matching row and stops. The icon list marks the match selected and every other
        /// item unselected. The Select button is not changed here, and the parameter grid is then
        /// rebuilt for the new selection.
        /// </summary>
        private void ProfileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ProfileComboBox.SelectedValue != null)
            {
                AC_Profile profile = (ProfileComboBox.SelectedValue as ListItem).Tag as AC_Profile;

                int count = 0;
                if (mLargeIconList == false)
                {
                    foreach (object obj in ProfileGridView.DataStore)
                    {
                        if ((obj as ProfileAttributePOCO<AC_Profile>).Attrib == profile)
                        {
                            ProfileGridView.SelectRow(count);
                            Selected = profile;
                            break;
                        }
                        count++;
                    }
                    ProfileGridView.Invalidate();
                }
                else
                {
                    foreach (Control item in ProfileListView.Items)
                    {
                        IconItem icon = item as IconItem;
                        if (icon.Tag == profile)
                        {
                            icon.Selected = true;
                            Selected = profile;
                        }
                        else
                            icon.Selected = false;
                        count++;
                    }
                    ProfileListView.Invalidate();
                }
                PopulateParameterView();
            }
        }
    }
}
