/*
 * Shows the favorites of one element type in a two-column list and lets the user pick one,
 * exposing the pick through the inherited mSelected. The constructor fills the list from the
 * favorites it is given. Choosing another type from the context menu sends a GetFavorites command
 * through PelbeRenManager with GetFavoritesCallback, and that callback refills the list, switching
 * to the Grasshopper canvas thread when needed. Each fill first runs SelectContextMenuFavorite,
 * which sets the icon index, the show button, the menu checkmarks and a fresh settings object.
 * Only then are the rows built, and the remembered favorite is reselected by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GrassHopperConnection;
using PelbeRen.ArchiCADSettings;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    public partial class ACFavoriteSelector : AC_Selector<IGenericSettings>
    {
        /// <summary>
        /// Index into the SmallImageList built by CreateImageList, set by SelectContextMenuFavorite
        /// before any row is created; the numbers in the switch must match the order of the
        /// Images.Add calls.
        /// </summary>
        int mImageKey;

        /// <summary>
        /// Current element type; set by the constructor and by MenuItem_Click, which puts it in the
        /// GetFavorites request.
        /// </summary>
        SettingsTypeManaged mType;

        /// <summary>
        /// Settings object for the current type, replaced on every SelectContextMenuFavorite call;
        /// the selection handler hands this same instance to mSelected and writes the chosen
        /// favorite into it.
        /// </summary>
        IGenericSettings mSettings;

        /// <summary>
        /// Favorite to keep selected across refills, matched by Name; null means nothing is
        /// preselected. Because only the name is compared, a favorite of the same name in a newly
        /// chosen type is also reselected.
        /// </summary>
        SettingsFavoriteManaged mSelectedFav = null;

        /// <summary>
        /// InitializeComponent must run first because it creates mListView, which CreateImageList
        /// fills. mSelectedFav must be set before FillFavoritesList so the matching row can be
        /// preselected.
        /// </summary>
        public ACFavoriteSelector(SettingsTypeManaged type, List<SettingsFavoriteManaged> favorites, SettingsFavoriteManaged selected = null)
            : base()
        {
            InitializeComponent();

            CreateImageList();

            mType = type;

            mSelectedFav = selected;

            FillFavoritesList(mType, favorites);
        }

        /// <summary>
        /// Passed as the SettingFavoritesDelegate in the GetFavorites command; it may be called off
        /// the UI thread, which FillFavoritesList handles.
        /// </summary>
        void GetFavoritesCallback(SettingsTypeManaged type, List<SettingsFavoriteManaged> favorites)
        {
            FillFavoritesList(type, favorites);
        }

        /// <summary>
        /// The position of each image is its index: Wall 0, Column 1, Beam 2, Slab 3, Roof 4, Shell
        /// 5, Mesh 6, Morph 7, Window 8, Door 9, Object 10, CurtainWall 11, Fill 12, Polyline 13,
        /// CWFrame 14, CWPanel 15, CWScheme 16, Spline 17. This order differs from the context
        /// menu, so reordering these calls means updating every mImageKey in
        /// SelectContextMenuFavorite.
        /// </summary>
        void CreateImageList()
        {
            mListView.SmallImageList = new ImageList();
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Wall);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Column);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Beam);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Slab);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Roof);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Shell);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Mesh);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Morph);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Window);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Door);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Object);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_CurtainWall);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Fill);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Polyline);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_CWFrame);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_CWPanel);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_CWScheme);
            mListView.SmallImageList.Images.Add(Resources.Resources.Favorites_ContextMenu_Spline);
        }

        /// <summary>
        /// When called from another thread, it reposts itself through BeginInvoke on the active
        /// Grasshopper canvas and returns at once, so the list is filled later and asynchronously.
        /// SelectContextMenuFavorite runs before the list is cleared, so an unsupported type throws
        /// while the old rows are still in place.
        /// </summary>
        void FillFavoritesList(SettingsTypeManaged type, List<SettingsFavoriteManaged> favorites)
        {
            if (Grasshopper.Instances.ActiveCanvas.InvokeRequired)
            {
                Grasshopper.Instances.ActiveCanvas.BeginInvoke((MethodInvoker)delegate
                {
                    FillFavoritesList(type, favorites);
                });

                return;
            }

            SelectContextMenuFavorite(type);

            bool rvbSelected = false;

            mListView.Items.Clear();

            foreach (SettingsFavoriteManaged lFav in favorites)
            {
                // The first column has no text and only the type icon at mImageKey. The name goes
                // in the second column, and Tag keeps the favorite object for
                // ListView_ItemSelectionChanged.
                ListViewItem lItem = new ListViewItem(String.Empty, mImageKey);

                lItem.SubItems.Add(lFav.Name);

                lItem.Tag = lFav;

                mListView.Items.Add(lItem);

                // This is a case-sensitive name comparison. Setting Selected raises
                // ItemSelectionChanged, which stores this favorite in the mSettings just created
                // for the type. With MultiSelect off, a later row with the same name takes the
                // selection.
                if (mSelectedFav != null && mSelectedFav.Name.Equals(lFav.Name))
                {
                    lItem.Selected = true;

                    rvbSelected = true;

                    lItem.EnsureVisible();
                }
            }

            // Ensures no row stays selected when the remembered favorite is not in this list.
            if (!rvbSelected)
                mListView.SelectedIndices.Clear();
        }

        /// <summary>
        /// Wired to mShowButton's Click event. Opens the type menu with its top-left corner at the
        /// button's right edge.
        /// </summary>
        void SelectButtonClicked(object sender, EventArgs e)
        {
            mContextMenu.Show(mShowButton, new System.Drawing.Point(mShowButton.Width, 0));
        }

        //collection of context menu callback functions
        Action<object, EventArgs> ClickCallBackConstructor(SettingsTypeManaged type)
        {
            // The closure captures type, so each menu item's Click handler forwards its own type;
            // the designer wraps the returned Action in an EventHandler.
            return new Action<object, EventArgs>((s, e) => { MenuItem_Click(s, e, type); });
        }

        /// <summary>
        /// Does not refill the list itself. It only sets mType and requests the favorites; the
        /// list, the button and the checkmarks keep showing the old type until GetFavoritesCallback
        /// arrives.
        /// </summary>
        void MenuItem_Click(object sender, EventArgs e, SettingsTypeManaged type)
        {
            mType = type;

            SettingFavoriteArgs args = new SettingFavoriteArgs() { Type = mType, Callback = new SettingFavoritesDelegate(GetFavoritesCallback) };

            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetFavorites, args));
        }

        /// <summary>
        /// Exactly one selected row enables Select and makes mSelected the current mSettings,
        /// carrying that row's favorite. Any other count clears mSelected and disables Select. The
        /// event also fires for a row losing selection, so moving from one row to another passes
        /// briefly through the else branch before the new row re-enables the button.
        /// </summary>
        void ListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (mListView.SelectedItems.Count == 1)
            {
                mSelectButton.Enabled = true;

                mSelected = mSettings;

                // This writes into the shared mSettings instance, since mSelected now refers to
                // it.
                mSelected.Favorite = (SettingsFavoriteManaged)mListView.SelectedItems[0].Tag;

                // Remembered so that a later refill can reselect this favorite by name.
                mSelectedFav = mSelected.Favorite;
            }
            else
            {
                mSelected = null;

                mSelectButton.Enabled = false;
            }
        }

        /// <summary>
        /// Each case sets the icon index, the show button's text and image, clears every menu
        /// checkmark, checks the matching menu item and creates a new settings object. Values with
        /// no case throw ArgumentException, which also stops the constructor or refill that called
        /// it.
        /// </summary>
        void SelectContextMenuFavorite(SettingsTypeManaged type)
        {
            switch (type)
            {
                // All four shell variants share the Shell icon (index 5), the Shell menu item and
                // ShellSettings.
                case (SettingsTypeManaged.Shell):
                case (SettingsTypeManaged.CShell):
                case (SettingsTypeManaged.FreeformShell):
                case (SettingsTypeManaged.MorphedShell):
                    {
                        mImageKey = 5;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Shell_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Shell;

                        // OfType skips any menu entry that is not a ToolStripMenuItem; ToList is
                        // needed for ForEach. Clearing every checkmark first leaves only the item
                        // checked below.
                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mShellMenu.Checked = true;

                        mSettings = new ShellSettings();

                        break;
                    }
                // Infill is shown with the Fill icon (index 12) and menu item and uses
                // HatchSettings.
                case (SettingsTypeManaged.CWInfill):
                    {
                        mImageKey = 12;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Fill_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Fill;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mFillMenu.Checked = true;

                        mSettings = new HatchSettings();

                        break;
                    }
                case (SettingsTypeManaged.Polyline):
                    {
                        mImageKey = 13;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Polyline_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Polyline;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mPolylineMenu.Checked = true;

                        mSettings = new PolylineSettings();

                        break;
                    }
                // Roof icon is index 4; PolyRoof also ends up here.
                case (SettingsTypeManaged.PlaneRoof):
                    {
                        mImageKey = 4;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Roof_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Roof;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mRoofMenu.Checked = true;

                        mSettings = new PlaneRoofSettings();

                        break;
                    }
                case (SettingsTypeManaged.Morph):
                    {
                        mImageKey = 7;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Morph_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Morph;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mMorphMenu.Checked = true;

                        mSettings = new MorphSettings();

                        break;
                    }
                case (SettingsTypeManaged.Door):
                    {
                        mImageKey = 9;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Door_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Door;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mDoorMenu.Checked = true;

                        mSettings = new DoorSettings();

                        break;
                    }
                case (SettingsTypeManaged.Window):
                    {
                        mImageKey = 8;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Window_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Window;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mWindowMenu.Checked = true;

                        mSettings = new WindowSettings();

                        break;
                    }
                case (SettingsTypeManaged.Object):
                    {
                        mImageKey = 10;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Object_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Object;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mObjectMenu.Checked = true;

                        mSettings = new ObjectSettings();

                        break;
                    }
                case (SettingsTypeManaged.Wall):
                    {
                        mImageKey = 0;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Wall_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Wall;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mWallMenu.Checked = true;

                        mSettings = new WallSettings();

                        break;
                    }
                case (SettingsTypeManaged.Slab):
                    {
                        mImageKey = 3;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Slab_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Slab;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mSlabMenu.Checked = true;

                        mSettings = new SlabSettings();

                        break;
                    }
                case (SettingsTypeManaged.Column):
                    {
                        mImageKey = 1;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Column_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Column;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mColumnMenu.Checked = true;

                        mSettings = new ColumnSettings();

                        break;
                    }
                case (SettingsTypeManaged.Beam):
                    {
                        mImageKey = 2;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Beam_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Beam;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mBeamMenu.Checked = true;

                        mSettings = new BeamSettings();

                        break;
                    }
                case (SettingsTypeManaged.Mesh):
                    {
                        mImageKey = 6;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite____Show_Mesh_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Mesh;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mMeshMenu.Checked = true;

                        mSettings = new MeshSettings();

                        break;
                    }
                case (SettingsTypeManaged.CWPerimeter):
                    {
                        // Curtain wall perimeter uses index 11, directly after Object in the image
                        // list.
                        mImageKey = 11;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_____Show_Curtain_Wall_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_CurtainWall;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mCurtainWallMenu.Checked = true;

                        mSettings = new CurtainWallSettings();

                        break;
                    }
                case SettingsTypeManaged.CWFrame:
                    {
                        // Index 14 comes after Polyline in the image list, although the CW Frame
                        // item follows Curtain Wall in the menu.
                        mImageKey = 14;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Frame_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_CWFrame;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mCWFrameMenu.Checked = true;

                        mSettings = new CurtainWallFrameSettings();

                        break;
                    }
                case SettingsTypeManaged.CWPanel:
                    {
                        mImageKey = 15;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Panel_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_CWPanel;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mCWPanelMenu.Checked = true;

                        mSettings = new CurtainWallPanelSettings();

                        break;
                    }
                case SettingsTypeManaged.CWScheme:
                    {
                        mImageKey = 16;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_____Show_CW_Scheme_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_CWScheme;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mCWSchemeMenu.Checked = true;

                        mSettings = new CurtainWallSchemeSettings();

                        break;
                    }
                case SettingsTypeManaged.Spline:
                    {
                        // Spline is the last image added, index 17.
                        mImageKey = 17;

                        mShowButton.Text = Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_____Show_Spline_Favorites;

                        mShowButton.Image = Resources.Resources.Favorites_ContextMenu_Spline;

                        mContextMenu.Items.OfType<ToolStripMenuItem>().ToList().ForEach(item => item.Checked = false);

                        mSplineMenu.Checked = true;

                        mSettings = new SplineSettings();

                        break;
                    }
                case SettingsTypeManaged.PolyRoof:
                    {
                        // PolyRoof reuses the whole PlaneRoof branch, including PlaneRoofSettings
                        // and the roof checkmark.
                        goto case SettingsTypeManaged.PlaneRoof;
                    }
                default :
                {
                    // Reached for any type without a case above; nothing has been changed yet, so
                    // the button, menu and list keep their previous state.
                    throw new ArgumentException(Resources.Resources.ACFavoriteSelector_SelectContextMenuFavorite_Unsupported_Favorite_type_);
                }
            }
        }
    }
}
