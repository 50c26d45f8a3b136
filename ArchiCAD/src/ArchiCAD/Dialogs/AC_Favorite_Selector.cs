/*
 * A borderless popup form lists saved favorites for one building-element kind and lets the user
 * pick one. The wide top button opens a context menu of element kinds. Choosing a kind runs
 * ButtonCallback, which retitles the button, records the matching settings type in mType, fetches
 * that kind's favorites from AC_FavoriteManager, and rebuilds the list through PopulateSelector.
 * Selecting a row stores the favorite in the inherited mSelected and enables the Select button.
 * The inherited mItems is the shared list that ButtonCallback refills and PopulateSelector reads.
 */
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs
{
    public class AC_Favorite_Selector : AC_Selector<AC_Favorite>
    {
        /// <summary>
        /// Owns the context menu, which is created with this container, so Dispose releases it
        /// together with the form.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Shows the current element kind's text and icon; clicking it opens mContextMenu to switch
        /// kinds.
        /// </summary>
        private Button mShowButton;
        /// <summary>
        /// Holds the element-kind items reachable from mShowButton; ButtonCallback walks its Items
        /// to move the check mark.
        /// </summary>
        private ContextMenuStrip mContextMenu;
        private ToolStripMenuItem mWallMenu;
        private ToolStripMenuItem mColumnMenu;
        private ToolStripMenuItem mBeamMenu;
        private ToolStripMenuItem mSlabMenu;
        private ToolStripMenuItem mRoofMenu;
        private ToolStripMenuItem mShellMenu;
        private ToolStripMenuItem mMeshMenu;
        private ToolStripMenuItem mMorphMenu;
        private ToolStripMenuItem mWindowMenu;
        private ToolStripMenuItem mDoorMenu;
        private ToolStripMenuItem mObjectMenu;
        private ToolStripMenuItem mCurtainWallMenu;
        private ToolStripMenuItem mFillMenu;
        private ToolStripMenuItem mPolylineMenu;
        private ToolStripMenuItem mSplineMenu;
        private ToolStripMenuItem mCWFrameMenu;
        private ToolStripMenuItem mCWPanelMenu;
        private ToolStripMenuItem mCWSchemeMenu;
        private ToolStripMenuItem mZoneMenu;
        private ToolStripMenuItem mStairMenu;
        private ToolStripMenuItem mRailingMenu;
        private ToolStripMenuItem mStairRiserMenu;
        private ToolStripMenuItem mStairTreadMenu;
        private ToolStripMenuItem mStairStructureUnderSideFlightMenu;
        private ToolStripMenuItem mStairStructureUnderSideLandingMenu;
        private ToolStripMenuItem mStairStructureStringersFlightMenu;
        private ToolStripMenuItem mStairStructureStringersLandingMenu;
        private ToolStripMenuItem mRailingSegmentMenu;
        private ToolStripMenuItem mRailingNodeMenu;
        private ToolStripMenuItem mRailingToprailMenu;
        private ToolStripMenuItem mRailingHandrailMenu;
        private ToolStripMenuItem mRailingRailMenu;
        private ToolStripMenuItem mRailingInnerPostMenu;
        private ToolStripMenuItem mRailingBalusterSetMenu;
        private ToolStripMenuItem mRailingPanelMenu;
        private ToolStripMenuItem mRailingPostMenu;
        private ToolStripMenuItem mRailingToprailConnectionMenu;
        private ToolStripMenuItem mRailingHandrailConnectionMenu;
        private ToolStripMenuItem mRailingRailConnectionMenu;
        private ToolStripMenuItem mRailingToprailEndMenu;
        private ToolStripMenuItem mRailingHandrailEndMenu;
        private ToolStripMenuItem mRailingRailEndMenu;
        /// <summary>
        /// Single-column, single-select details list; each row's Tag is the AC_Favorite it shows.
        /// </summary>
        private ListView mListView;
        private Button mCancelButton;
        /// <summary>
        /// Starts disabled and is enabled only while exactly one row is selected.
        /// </summary>
        private Button mSelectButton;
        private ColumnHeader mHeader;

        /// <summary>
        /// Settings type of the kind being shown, such as typeof(AC_Wall_Settings);
        /// PopulateSelector writes it into the Type of every listed favorite.
        /// </summary>
        private Type mType;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control in code. Each kind item carries its AC_Elem_Type in Tag, which
        /// ButtonCallback uses for the fetch. Its Click lambda passes the kind's heading text, icon
        /// and settings type to ButtonCallback. Only the first 19 items are added to mContextMenu,
        /// so the stair and railing items are reached only through the constructor. The wall item
        /// starts checked to match the default mType. Enter and Escape map to the Select and Cancel
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.mShowButton = new Button();
            this.mContextMenu = new ContextMenuStrip(this.components);
            this.mWallMenu = new ToolStripMenuItem();
            this.mColumnMenu = new ToolStripMenuItem();
            this.mBeamMenu = new ToolStripMenuItem();
            this.mSlabMenu = new ToolStripMenuItem();
            this.mRoofMenu = new ToolStripMenuItem();
            this.mShellMenu = new ToolStripMenuItem();
            this.mMeshMenu = new ToolStripMenuItem();
            this.mMorphMenu = new ToolStripMenuItem();
            this.mWindowMenu = new ToolStripMenuItem();
            this.mDoorMenu = new ToolStripMenuItem();
            this.mObjectMenu = new ToolStripMenuItem();
            this.mCurtainWallMenu = new ToolStripMenuItem();
            this.mCWFrameMenu = new ToolStripMenuItem();
            this.mCWPanelMenu = new ToolStripMenuItem();
            this.mCWSchemeMenu = new ToolStripMenuItem();
            this.mFillMenu = new ToolStripMenuItem();
            this.mPolylineMenu = new ToolStripMenuItem();
            this.mSplineMenu = new ToolStripMenuItem();
            this.mZoneMenu = new ToolStripMenuItem();
            this.mStairMenu = new ToolStripMenuItem();
            this.mRailingMenu = new ToolStripMenuItem();
            this.mStairRiserMenu = new ToolStripMenuItem();
            this.mStairTreadMenu = new ToolStripMenuItem();
            this.mStairStructureUnderSideFlightMenu = new ToolStripMenuItem();
            this.mStairStructureUnderSideLandingMenu = new ToolStripMenuItem();
            this.mStairStructureStringersFlightMenu = new ToolStripMenuItem();
            this.mStairStructureStringersLandingMenu = new ToolStripMenuItem();
            this.mRailingSegmentMenu = new ToolStripMenuItem();
            this.mRailingNodeMenu = new ToolStripMenuItem();
            this.mRailingToprailMenu = new ToolStripMenuItem();
            this.mRailingHandrailMenu = new ToolStripMenuItem();
            this.mRailingRailMenu = new ToolStripMenuItem();
            this.mRailingInnerPostMenu = new ToolStripMenuItem();
            this.mRailingBalusterSetMenu = new ToolStripMenuItem();
            this.mRailingPanelMenu = new ToolStripMenuItem();
            this.mRailingPostMenu = new ToolStripMenuItem();
            this.mRailingToprailConnectionMenu = new ToolStripMenuItem();
            this.mRailingHandrailConnectionMenu = new ToolStripMenuItem();
            this.mRailingRailConnectionMenu = new ToolStripMenuItem();
            this.mRailingToprailEndMenu = new ToolStripMenuItem();
            this.mRailingHandrailEndMenu = new ToolStripMenuItem();
            this.mRailingRailEndMenu = new ToolStripMenuItem();
            this.mListView = new ListView();
            this.mHeader = new ColumnHeader();
            this.mCancelButton = new Button();
            this.mSelectButton = new Button();
            this.mContextMenu.SuspendLayout();
            this.SuspendLayout();
            this.mShowButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mShowButton.Image = (Image)ImageResources.Favorites_ContextMenu_Wall;
            this.mShowButton.Location = new Point(1, 3);
            this.mShowButton.Name = "mShowButton";
            this.mShowButton.Size = new Size(287, 39);
            this.mShowButton.TabIndex = 1;
            this.mShowButton.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent____Show_Wall_Favorites;
            this.mShowButton.TextAlign = ContentAlignment.MiddleRight;
            this.mShowButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.mShowButton.UseVisualStyleBackColor = true;
            this.mShowButton.Click += new EventHandler(this.ShowButtonClicked);
            this.mContextMenu.Items.AddRange(new ToolStripItem[19]
      {
        (ToolStripItem) this.mWallMenu,
        (ToolStripItem) this.mColumnMenu,
        (ToolStripItem) this.mBeamMenu,
        (ToolStripItem) this.mSlabMenu,
        (ToolStripItem) this.mRoofMenu,
        (ToolStripItem) this.mShellMenu,
        (ToolStripItem) this.mMeshMenu,
        (ToolStripItem) this.mMorphMenu,
        (ToolStripItem) this.mWindowMenu,
        (ToolStripItem) this.mDoorMenu,
        (ToolStripItem) this.mObjectMenu,
        (ToolStripItem) this.mCurtainWallMenu,
        (ToolStripItem) this.mCWFrameMenu,
        (ToolStripItem) this.mCWPanelMenu,
        (ToolStripItem) this.mCWSchemeMenu,
        (ToolStripItem) this.mFillMenu,
        (ToolStripItem) this.mZoneMenu,
        (ToolStripItem) this.mPolylineMenu,
        (ToolStripItem) this.mSplineMenu
      });
            this.mContextMenu.Name = "mContextMenu";
            this.mContextMenu.Size = new Size(190, 312);
            this.mWallMenu.Checked = true;
            this.mWallMenu.CheckState = CheckState.Checked;
            this.mWallMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Wall;
            this.mWallMenu.Name = "mWallMenu";
            this.mWallMenu.Size = new Size(189, 22);
            this.mWallMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Wall_Favorites;
            this.mWallMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mWallMenu, Resources.Resources.AC_Dialog_Favorites_Wall, ImageResources.Favorites_ContextMenu_Wall, typeof(AC_Wall_Settings)));
            this.mWallMenu.Tag = (object)AC_Elem_Type.AC_Wall;
            this.mColumnMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Column;
            this.mColumnMenu.Name = "mColumnMenu";
            this.mColumnMenu.Size = new Size(189, 22);
            this.mColumnMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Column_Favorites;
            this.mColumnMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mColumnMenu, Resources.Resources.AC_Dialog_Favorites_Column, ImageResources.Favorites_ContextMenu_Column, typeof(AC_Column_Settings)));
            this.mColumnMenu.Tag = (object)AC_Elem_Type.AC_Column;
            this.mBeamMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Beam;
            this.mBeamMenu.Name = "mBeamMenu";
            this.mBeamMenu.Size = new Size(189, 22);
            this.mBeamMenu.Text = "Beam Favorites";
            this.mBeamMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mBeamMenu, Resources.Resources.AC_Dialog_Favorites_Beam, ImageResources.Favorites_ContextMenu_Beam, typeof(AC_Beam_Settings)));
            this.mBeamMenu.Tag = (object)AC_Elem_Type.AC_Beam;
            this.mSlabMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Slab;
            this.mSlabMenu.Name = "mSlabMenu";
            this.mSlabMenu.Size = new Size(189, 22);
            this.mSlabMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Slab_Favorites;
            this.mSlabMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mSlabMenu, Resources.Resources.AC_Dialog_Favorites_Slab, ImageResources.Favorites_ContextMenu_Slab, typeof(AC_Slab_Settings)));
            this.mSlabMenu.Tag = (object)AC_Elem_Type.AC_Slab;
            this.mRoofMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Roof;
            this.mRoofMenu.Name = "mRoofMenu";
            this.mRoofMenu.Size = new Size(189, 22);
            this.mRoofMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Roof_Favorites;
            this.mRoofMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRoofMenu, Resources.Resources.AC_Dialog_Favorites_Roof, ImageResources.Favorites_ContextMenu_Roof, typeof(AC_Roof_Settings)));
            this.mRoofMenu.Tag = (object)AC_Elem_Type.AC_Roof;
            this.mShellMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Shell;
            this.mShellMenu.Name = "mShellMenu";
            this.mShellMenu.Size = new Size(189, 22);
            this.mShellMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Shell_Favorites;
            this.mShellMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mShellMenu, Resources.Resources.AC_Dialog_Favorites_Shell, ImageResources.Favorites_ContextMenu_Shell, typeof(AC_Shell_Settings)));
            this.mShellMenu.Tag = (object)AC_Elem_Type.AC_Shell;
            this.mMeshMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Mesh;
            this.mMeshMenu.Name = "mMeshMenu";
            this.mMeshMenu.Size = new Size(189, 22);
            this.mMeshMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Mesh_Favorites;
            this.mMeshMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mMeshMenu, Resources.Resources.AC_Dialog_Favorites_Mesh, ImageResources.Favorites_ContextMenu_Mesh, typeof(AC_Mesh_Settings)));
            this.mMeshMenu.Tag = (object)AC_Elem_Type.AC_Mesh;
            this.mMorphMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Morph;
            this.mMorphMenu.Name = "mMorphMenu";
            this.mMorphMenu.Size = new Size(189, 22);
            this.mMorphMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Morph_Favorites;
            this.mMorphMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mMorphMenu, Resources.Resources.AC_Dialog_Favorites_Morph, ImageResources.Favorites_ContextMenu_Morph, typeof(AC_Morph_Settings)));
            this.mMorphMenu.Tag = (object)AC_Elem_Type.AC_Morph;
            this.mWindowMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Window;
            this.mWindowMenu.Name = "mWindowMenu";
            this.mWindowMenu.Size = new Size(189, 22);
            this.mWindowMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Window_Favorites;
            this.mWindowMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mWindowMenu, Resources.Resources.AC_Dialog_Favorites_Window, ImageResources.Favorites_ContextMenu_Window, typeof(AC_Window_Settings)));
            this.mWindowMenu.Tag = (object)AC_Elem_Type.AC_Window;
            this.mDoorMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Door;
            this.mDoorMenu.Name = "mDoorMenu";
            this.mDoorMenu.Size = new Size(189, 22);
            this.mDoorMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Door_Favorites;
            this.mDoorMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mDoorMenu, Resources.Resources.AC_Dialog_Favorites_Door, ImageResources.Favorites_ContextMenu_Door, typeof(AC_Door_Settings)));
            this.mDoorMenu.Tag = (object)AC_Elem_Type.AC_Door;
            this.mObjectMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Object;
            this.mObjectMenu.Name = "mObjectMenu";
            this.mObjectMenu.Size = new Size(189, 22);
            this.mObjectMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Object_Favorites;
            this.mObjectMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mObjectMenu, Resources.Resources.AC_Dialog_Favorites_Object, ImageResources.Favorites_ContextMenu_Object, typeof(AC_Object_Settings)));
            this.mObjectMenu.Tag = (object)AC_Elem_Type.AC_Object;
            this.mCurtainWallMenu.Image = (Image)ImageResources.Favorites_ContextMenu_CurtainWall;
            this.mCurtainWallMenu.Name = "mCurtainWallMenu";
            this.mCurtainWallMenu.Size = new Size(189, 22);
            this.mCurtainWallMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Curtain_Wall_Favorites;
            this.mCurtainWallMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mCurtainWallMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall, ImageResources.Favorites_ContextMenu_CurtainWall, typeof(AC_CurtainWall_Settings)));
            this.mCurtainWallMenu.Tag = (object)AC_Elem_Type.AC_CurtainWall;
            this.mCWFrameMenu.Image = (Image)ImageResources.Favorites_ContextMenu_CWFrame;
            this.mCWFrameMenu.Name = "mCWFrameMenu";
            this.mCWFrameMenu.Size = new Size(189, 22);
            this.mCWFrameMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Frame_Favorites;
            this.mCWFrameMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mCWFrameMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Frame, ImageResources.Favorites_ContextMenu_CWFrame, typeof(AC_CurtainWall_Frame_Settings)));
            this.mCWFrameMenu.Tag = (object)AC_Elem_Type.AC_CurtainWall_Frame;
            this.mCWPanelMenu.Image = (Image)ImageResources.Favorites_ContextMenu_CWPanel;
            this.mCWPanelMenu.Name = "mCWPanelMenu";
            this.mCWPanelMenu.Size = new Size(189, 22);
            this.mCWPanelMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Panel_Favorites;
            this.mCWPanelMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mCWPanelMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Panel, ImageResources.Favorites_ContextMenu_CWPanel, typeof(AC_CurtainWall_Panel_Settings)));
            this.mCWPanelMenu.Tag = (object)AC_Elem_Type.AC_CurtainWall_Panel;
            this.mCWSchemeMenu.Image = (Image)ImageResources.Favorites_ContextMenu_CWScheme;
            this.mCWSchemeMenu.Name = "mCWSchemeMenu";
            this.mCWSchemeMenu.Size = new Size(189, 22);
            this.mCWSchemeMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Scheme_Favorites;
            this.mCWSchemeMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mCWSchemeMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Scheme, ImageResources.Favorites_ContextMenu_CWScheme, typeof(AC_CurtainWall_Scheme_Settings)));
            this.mCWSchemeMenu.Tag = (object)AC_Elem_Type.AC_CurtainWall_Scheme;
            this.mFillMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Fill;
            this.mFillMenu.Name = "mFillMenu";
            this.mFillMenu.Size = new Size(189, 22);
            this.mFillMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Fill_Favorites;
            this.mFillMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mFillMenu, Resources.Resources.AC_Dialog_Favorites_Fill, ImageResources.Favorites_ContextMenu_Fill, typeof(AC_Hatch_Settings)));
            this.mFillMenu.Tag = (object)AC_Elem_Type.AC_Hatch;
            this.mPolylineMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Polyline;
            this.mPolylineMenu.Name = "mPolylineMenu";
            this.mPolylineMenu.Size = new Size(189, 22);
            this.mPolylineMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_PolyLine_Favorites;
            this.mPolylineMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mPolylineMenu, Resources.Resources.AC_Dialog_Favorites_Polyline, ImageResources.Favorites_ContextMenu_Polyline, typeof(AC_Polyline_Settings)));
            this.mPolylineMenu.Tag = (object)AC_Elem_Type.AC_Polyline;
            this.mSplineMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Spline;
            this.mSplineMenu.Name = "mSplineMenu";
            this.mSplineMenu.Size = new Size(189, 22);
            this.mSplineMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Spline_Favorites;
            this.mSplineMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mSplineMenu, Resources.Resources.AC_Dialog_Favorites_Spline, ImageResources.Favorites_ContextMenu_Spline, typeof(AC_Spline_Settings)));
            this.mSplineMenu.Tag = (object)AC_Elem_Type.AC_Spline;
            this.mZoneMenu.Image = (Image)ImageResources.Favorites_ContextMenu_Zone;
            this.mZoneMenu.Name = "mZoneMenu";
            this.mZoneMenu.Size = new Size(189, 22);
            this.mZoneMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Zone_Favorites;
            this.mZoneMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mZoneMenu, Resources.Resources.AC_Dialog_Favorites_Zone, ImageResources.Favorites_ContextMenu_Zone, typeof(AC_Zone_Settings)));
            this.mZoneMenu.Tag = (object)AC_Elem_Type.AC_Zone;
            this.mStairMenu.Image = (Image)ImageResources.Favorites_Stair;
            this.mStairMenu.Name = "mStairMenu";
            this.mStairMenu.Size = new Size(189, 22);
            this.mStairMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_Favorites;
            this.mStairMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairMenu, Resources.Resources.AC_Dialog_Favorites_Stair, ImageResources.Favorites_Stair, typeof(AC_Stair_Settings)));
            this.mStairMenu.Tag = (object)AC_Elem_Type.AC_Stair;
            this.mRailingMenu.Image = (Image)ImageResources.Favorites_Railing;
            this.mRailingMenu.Name = "mRailingMenu";
            this.mRailingMenu.Size = new Size(189, 22);
            this.mRailingMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Railing_Favorites;
            this.mRailingMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingMenu, Resources.Resources.AC_Dialog_Favorites_Railing, ImageResources.Favorites_Railing, typeof(AC_Railing_Settings)));
            this.mRailingMenu.Tag = (object)AC_Elem_Type.AC_Railing;
            this.mStairRiserMenu.Image = (Image)ImageResources.Favorites_StairRiser;
            this.mStairRiserMenu.Name = "mStairRiserMenu";
            this.mStairRiserMenu.Size = new Size(189, 22);
            this.mStairRiserMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_StairRiser_Favorites;
            this.mStairRiserMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairRiserMenu, Resources.Resources.AC_Dialog_Favorites_StairRiser, ImageResources.Favorites_StairRiser, typeof(AC_Stair_Riser_Settings)));
            this.mStairRiserMenu.Tag = (object)AC_Elem_Type.AC_Stair_Riser;
            this.mStairTreadMenu.Image = (Image)ImageResources.Favorites_StairTread;
            this.mStairTreadMenu.Name = "mStairTreadMenu";
            this.mStairTreadMenu.Size = new Size(189, 22);
            this.mStairTreadMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_StairTread_Favorites;
            this.mStairTreadMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairTreadMenu, Resources.Resources.AC_Dialog_Favorites_StairTread, ImageResources.Favorites_StairTread, typeof(AC_Stair_Tread_Settings)));
            this.mStairTreadMenu.Tag = (object)AC_Elem_Type.AC_Stair_Tread;
            this.mStairStructureUnderSideFlightMenu.Image = (Image)ImageResources.Favorites_Stair_Flight;
            this.mStairStructureUnderSideFlightMenu.Name = "mStairStructureUnderSideFlightMenu";
            this.mStairStructureUnderSideFlightMenu.Size = new Size(189, 22);
            this.mStairStructureUnderSideFlightMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_FlightStructureFavorites;
            this.mStairStructureUnderSideFlightMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairStructureUnderSideFlightMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Flight, ImageResources.Favorites_Stair_Flight, typeof(AC_Stair_Structure_UnderSide_Flight_Settings)));
            this.mStairStructureUnderSideFlightMenu.Tag = (object)AC_Elem_Type.AC_Stair_Structure_UnderSide_Flight;
            this.mStairStructureUnderSideLandingMenu.Image = (Image)ImageResources.Favorites_Stair_Landing;
            this.mStairStructureUnderSideLandingMenu.Name = "mStairStructureUnderSideLandingMenu";
            this.mStairStructureUnderSideLandingMenu.Size = new Size(189, 22);
            this.mStairStructureUnderSideLandingMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_LandingStructureFavorites;
            this.mStairStructureUnderSideLandingMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairStructureUnderSideLandingMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Landing, ImageResources.Favorites_Stair_Landing, typeof(AC_Stair_Structure_UnderSide_Landing_Settings)));
            this.mStairStructureUnderSideLandingMenu.Tag = (object)AC_Elem_Type.AC_Stair_Structure_UnderSide_Landing;
            this.mStairStructureStringersFlightMenu.Image = (Image)ImageResources.Favorites_Stair_StringerFlight;
            this.mStairStructureStringersFlightMenu.Name = "mStairStructureStringersFlightMenu";
            this.mStairStructureStringersFlightMenu.Size = new Size(189, 22);
            this.mStairStructureStringersFlightMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_FlightStringersStructureFavorites;
            this.mStairStructureStringersFlightMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairStructureStringersFlightMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Stringers_Flight, ImageResources.Favorites_Stair_StringerFlight, typeof(AC_Stair_Structure_Stringers_Flight_Settings)));
            this.mStairStructureStringersFlightMenu.Tag = (object)AC_Elem_Type.AC_Stair_Structure_Stringers_Flight;
            this.mStairStructureStringersLandingMenu.Image = (Image)ImageResources.Favorites_Stair_StringerLanding;
            this.mStairStructureStringersLandingMenu.Name = "mStairStructureStringersLandingMenu";
            this.mStairStructureStringersLandingMenu.Size = new Size(189, 22);
            this.mStairStructureStringersLandingMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Stair_LandingStringersStructureFavorites;
            this.mStairStructureStringersLandingMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mStairStructureStringersLandingMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Stringers_Landing, ImageResources.Favorites_Stair_StringerLanding, typeof(AC_Stair_Structure_Stringers_Landing_Settings)));
            this.mStairStructureStringersLandingMenu.Tag = (object)AC_Elem_Type.AC_Stair_Structure_Stringers_Landing;
            this.mRailingSegmentMenu.Image = (Image)ImageResources.Favorites_RailingSegment;
            this.mRailingSegmentMenu.Name = "mRailingSegmentMenu";
            this.mRailingSegmentMenu.Size = new Size(189, 22);
            this.mRailingSegmentMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingSegment_Favorites;
            this.mRailingSegmentMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingSegmentMenu, Resources.Resources.AC_Dialog_Favorites_RailingSegment, ImageResources.Favorites_RailingSegment, typeof(AC_Railing_Segment_Settings)));
            this.mRailingSegmentMenu.Tag = (object)AC_Elem_Type.AC_Railing_Segment;
            this.mRailingNodeMenu.Image = (Image)ImageResources.Favorites_RailingNode;
            this.mRailingNodeMenu.Name = "mRailingNodeMenu";
            this.mRailingNodeMenu.Size = new Size(189, 22);
            this.mRailingNodeMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingNode_Favorites;
            this.mRailingNodeMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingNodeMenu, Resources.Resources.AC_Dialog_Favorites_RailingNode, ImageResources.Favorites_RailingNode, typeof(AC_Railing_Node_Settings)));
            this.mRailingNodeMenu.Tag = (object)AC_Elem_Type.AC_Railing_Node;
            this.mRailingToprailMenu.Image = (Image)ImageResources.Favorites_RailingToprail;
            this.mRailingToprailMenu.Name = "mRailingToprailMenu";
            this.mRailingToprailMenu.Size = new Size(189, 22);
            this.mRailingToprailMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingToprail_Favorites;
            this.mRailingToprailMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingToprailMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprail, ImageResources.Favorites_RailingToprail, typeof(AC_Railing_Toprail_Settings)));
            this.mRailingToprailMenu.Tag = (object)AC_Elem_Type.AC_Railing_Toprail;
            this.mRailingHandrailMenu.Image = (Image)ImageResources.Favorites_RailingHandrail;
            this.mRailingHandrailMenu.Name = "mRailingHandrailMenu";
            this.mRailingHandrailMenu.Size = new Size(189, 22);
            this.mRailingHandrailMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingHandrail_Favorites;
            this.mRailingHandrailMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingHandrailMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrail, ImageResources.Favorites_RailingHandrail, typeof(AC_Railing_Handrail_Settings)));
            this.mRailingHandrailMenu.Tag = (object)AC_Elem_Type.AC_Railing_Handrail;
            this.mRailingRailMenu.Image = (Image)ImageResources.Favorites_RailingRail;
            this.mRailingRailMenu.Name = "mRailingRailMenu";
            this.mRailingRailMenu.Size = new Size(189, 22);
            this.mRailingRailMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingRail_Favorites;
            this.mRailingRailMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingRailMenu, Resources.Resources.AC_Dialog_Favorites_RailingRail, ImageResources.Favorites_RailingRail, typeof(AC_Railing_Rail_Settings)));
            this.mRailingRailMenu.Tag = (object)AC_Elem_Type.AC_Railing_Rail;
            this.mRailingInnerPostMenu.Image = (Image)ImageResources.Favorites_InnerPost;
            this.mRailingInnerPostMenu.Name = "mRailingInnerPostMenu";
            this.mRailingInnerPostMenu.Size = new Size(189, 22);
            this.mRailingInnerPostMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingInnerPost_Favorites;
            this.mRailingInnerPostMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingInnerPostMenu, Resources.Resources.AC_Dialog_Favorites_RailingInnerPost, ImageResources.Favorites_InnerPost, typeof(AC_Railing_InnerPost_Settings)));
            this.mRailingInnerPostMenu.Tag = (object)AC_Elem_Type.AC_Railing_InnerPost;
            this.mRailingBalusterSetMenu.Image = (Image)ImageResources.Favorites_RailingBaluster;
            this.mRailingBalusterSetMenu.Name = "mRailingBalusterSetMenu";
            this.mRailingBalusterSetMenu.Size = new Size(189, 22);
            this.mRailingBalusterSetMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingBalusterSet_Favorites;
            this.mRailingBalusterSetMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingBalusterSetMenu, Resources.Resources.AC_Dialog_Favorites_RailingBalusterSet, ImageResources.Favorites_RailingBaluster, typeof(AC_Railing_BalusterSet_Settings)));
            this.mRailingBalusterSetMenu.Tag = (object)AC_Elem_Type.AC_Railing_BalusterSet;
            this.mRailingPanelMenu.Image = (Image)ImageResources.Favorites_RailingPanel;
            this.mRailingPanelMenu.Name = "mRailingPanelMenu";
            this.mRailingPanelMenu.Size = new Size(189, 22);
            this.mRailingPanelMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingPanel_Favorites;
            this.mRailingPanelMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingPanelMenu, Resources.Resources.AC_Dialog_Favorites_RailingPanel, ImageResources.Favorites_RailingPanel, typeof(AC_Railing_Panel_Settings)));
            this.mRailingPanelMenu.Tag = (object)AC_Elem_Type.AC_Railing_Panel;
            this.mRailingPostMenu.Image = (Image)ImageResources.Favorites_RailingPost;
            this.mRailingPostMenu.Name = "mRailingPostMenu";
            this.mRailingPostMenu.Size = new Size(189, 22);
            this.mRailingPostMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingPost_Favorites;
            this.mRailingPostMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingPostMenu, Resources.Resources.AC_Dialog_Favorites_RailingPost, ImageResources.Favorites_RailingPost, typeof(AC_Railing_Post_Settings)));
            this.mRailingPostMenu.Tag = (object)AC_Elem_Type.AC_Railing_Post;
            this.mRailingToprailConnectionMenu.Image = (Image)ImageResources.Favorites_RailingToprailConnection;
            this.mRailingToprailConnectionMenu.Name = "mRailingToprailConnectionMenu";
            this.mRailingToprailConnectionMenu.Size = new Size(189, 22);
            this.mRailingToprailConnectionMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingToprailConnection_Favorites;
            this.mRailingToprailConnectionMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingToprailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprailConnection, ImageResources.Favorites_RailingToprailConnection, typeof(AC_Railing_ToprailConnection_Settings)));
            this.mRailingToprailConnectionMenu.Tag = (object)AC_Elem_Type.AC_Railing_ToprailConnection;
            this.mRailingHandrailConnectionMenu.Image = (Image)ImageResources.ErrorIcon;
            this.mRailingHandrailConnectionMenu.Name = "mRailingHandrailConnectionMenu";
            this.mRailingHandrailConnectionMenu.Size = new Size(189, 22);
            this.mRailingHandrailConnectionMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingHandrailConnection_Favorites;
            this.mRailingHandrailConnectionMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingHandrailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrailConnection, ImageResources.ErrorIcon, typeof(AC_Railing_HandrailConnection_Settings)));
            this.mRailingHandrailConnectionMenu.Tag = (object)AC_Elem_Type.AC_Railing_HandrailConnection;
            this.mRailingRailConnectionMenu.Image = (Image)ImageResources.ErrorIcon;
            this.mRailingRailConnectionMenu.Name = "mRailingRailConnectionMenu";
            this.mRailingRailConnectionMenu.Size = new Size(189, 22);
            this.mRailingRailConnectionMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingRailConnection_Favorites;
            this.mRailingRailConnectionMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingRailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingRailConnection, ImageResources.ErrorIcon, typeof(AC_Railing_RailConnection_Settings)));
            this.mRailingRailConnectionMenu.Tag = (object)AC_Elem_Type.AC_Railing_RailConnection;
            this.mRailingToprailEndMenu.Image = (Image)ImageResources.Favorites_RailingToprailEnd;
            this.mRailingToprailEndMenu.Name = "mRailingToprailEndMenu";
            this.mRailingToprailEndMenu.Size = new Size(189, 22);
            this.mRailingToprailEndMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingToprailEnd_Favorites;
            this.mRailingToprailEndMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingToprailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprailEnd, ImageResources.Favorites_RailingToprailEnd, typeof(AC_Railing_ToprailEnd_Settings)));
            this.mRailingToprailEndMenu.Tag = (object)AC_Elem_Type.AC_Railing_ToprailEnd;
            this.mRailingHandrailEndMenu.Image = (Image)ImageResources.ErrorIcon;
            this.mRailingHandrailEndMenu.Name = "mRailingHandrailEndMenu";
            this.mRailingHandrailEndMenu.Size = new Size(189, 22);
            this.mRailingHandrailEndMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingHandrailEnd_Favorites;
            this.mRailingHandrailEndMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingHandrailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrailEnd, ImageResources.ErrorIcon, typeof(AC_Railing_HandrailEnd_Settings)));
            this.mRailingHandrailEndMenu.Tag = (object)AC_Elem_Type.AC_Railing_HandrailEnd;
            this.mRailingRailEndMenu.Image = (Image)ImageResources.ErrorIcon;
            this.mRailingRailEndMenu.Name = "mRailingRailEndMenu";
            this.mRailingRailEndMenu.Size = new Size(189, 22);
            this.mRailingRailEndMenu.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_RailingRailEnd_Favorites;
            this.mRailingRailEndMenu.Click += (EventHandler)((s, a) => this.ButtonCallback(this.mRailingRailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingRailEnd, ImageResources.ErrorIcon, typeof(AC_Railing_RailEnd_Settings)));
            this.mRailingRailEndMenu.Tag = (object)AC_Elem_Type.AC_Railing_RailEnd;
            this.mListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mListView.Columns.Add(this.mHeader);
            this.mListView.FullRowSelect = true;
            this.mListView.HeaderStyle = ColumnHeaderStyle.None;
            this.mListView.HideSelection = false;
            this.mListView.Location = new Point(1, 48);
            this.mListView.MultiSelect = false;
            this.mListView.Name = "mListView";
            this.mListView.Size = new Size(287, 219);
            this.mListView.TabIndex = 0;
            this.mListView.UseCompatibleStateImageBehavior = false;
            this.mListView.View = View.Details;
            this.mListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.ItemSelectionChanged);
            this.mListView.MouseDoubleClick += new MouseEventHandler(this.OnMouseDoubleClick);
            this.mHeader.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_Name;
            this.mHeader.Width = 280;
            this.mCancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new Point(124, 275);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new Size(75, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new EventHandler(this.OnCancelButtonClick);
            this.mSelectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mSelectButton.Location = new Point(205, 275);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new Size(75, 23);
            this.mSelectButton.TabIndex = 3;
            this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
            this.mSelectButton.UseVisualStyleBackColor = true;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += new EventHandler(this.OnSelectButtonClick);
            this.AcceptButton = (IButtonControl)this.mSelectButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.mCancelButton;
            this.ClientSize = new Size(289, 303);
            this.Controls.Add((Control)this.mSelectButton);
            this.Controls.Add((Control)this.mCancelButton);
            this.Controls.Add((Control)this.mListView);
            this.Controls.Add((Control)this.mShowButton);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ACFavoriteSelector";
            this.Text = Resources.Resources.ACFavoriteSelector_InitializeComponent_ACFavoriteSelector;
            this.Load += new EventHandler(this.OnLoad);
            this.Deactivate += new EventHandler(this.OnDeactivate);
            this.mContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// selected, when given, decides which kind is shown first; without it the list shows the
        /// favorites passed in, treated as wall favorites.
        /// </summary>
        public AC_Favorite_Selector(List<AC_Favorite> favorites, AC_Favorite selected = null)
          : base(favorites, selected, true)
        {
            // Must run first, because the kind switch below writes to mShowButton, the menu items
            // and mListView.
            this.InitializeComponent();
            // A null selected falls back to walls, matching the checked menu item set up in
            // InitializeComponent.
            this.mType = selected == null ? typeof(AC_Wall_Settings) : selected.Type;
            if (selected != null)
            {
                // Each test compares the exact settings type, so at most one branch runs. If
                // selected.Type matches none of them, no branch runs and the list stays empty
                // until the user picks a kind. ButtonCallback is async void, so the constructor
                // returns before the fetch finishes and the list is filled later, when the await
                // resumes.
                if (this.mType == typeof(AC_Wall_Settings))
                    this.ButtonCallback(this.mWallMenu, Resources.Resources.AC_Dialog_Favorites_Wall, ImageResources.Favorites_ContextMenu_Wall, typeof(AC_Wall_Settings));
                if (this.mType == typeof(AC_Beam_Settings))
                    this.ButtonCallback(this.mBeamMenu, Resources.Resources.AC_Dialog_Favorites_Beam, ImageResources.Favorites_ContextMenu_Beam, typeof(AC_Beam_Settings));
                if (this.mType == typeof(AC_Column_Settings))
                    this.ButtonCallback(this.mColumnMenu, Resources.Resources.AC_Dialog_Favorites_Column, ImageResources.Favorites_ContextMenu_Column, typeof(AC_Column_Settings));
                if (this.mType == typeof(AC_Roof_Settings))
                    this.ButtonCallback(this.mRoofMenu, Resources.Resources.AC_Dialog_Favorites_Roof, ImageResources.Favorites_ContextMenu_Roof, typeof(AC_Roof_Settings));
                if (this.mType == typeof(AC_Slab_Settings))
                    this.ButtonCallback(this.mSlabMenu, Resources.Resources.AC_Dialog_Favorites_Slab, ImageResources.Favorites_ContextMenu_Slab, typeof(AC_Slab_Settings));
                if (this.mType == typeof(AC_Mesh_Settings))
                    this.ButtonCallback(this.mMeshMenu, Resources.Resources.AC_Dialog_Favorites_Mesh, ImageResources.Favorites_ContextMenu_Mesh, typeof(AC_Mesh_Settings));
                if (this.mType == typeof(AC_Morph_Settings))
                    this.ButtonCallback(this.mMorphMenu, Resources.Resources.AC_Dialog_Favorites_Morph, ImageResources.Favorites_ContextMenu_Morph, typeof(AC_Morph_Settings));
                if (this.mType == typeof(AC_Window_Settings))
                    this.ButtonCallback(this.mWindowMenu, Resources.Resources.AC_Dialog_Favorites_Window, ImageResources.Favorites_ContextMenu_Window, typeof(AC_Window_Settings));
                if (this.mType == typeof(AC_Door_Settings))
                    this.ButtonCallback(this.mDoorMenu, Resources.Resources.AC_Dialog_Favorites_Door, ImageResources.Favorites_ContextMenu_Door, typeof(AC_Door_Settings));
                if (this.mType == typeof(AC_Object_Settings))
                    this.ButtonCallback(this.mObjectMenu, Resources.Resources.AC_Dialog_Favorites_Object, ImageResources.Favorites_ContextMenu_Object, typeof(AC_Object_Settings));
                if (this.mType == typeof(AC_CurtainWall_Settings))
                    this.ButtonCallback(this.mCurtainWallMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall, ImageResources.Favorites_ContextMenu_CurtainWall, typeof(AC_CurtainWall_Settings));
                if (this.mType == typeof(AC_CurtainWall_Frame_Settings))
                    this.ButtonCallback(this.mCWFrameMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Frame, ImageResources.Favorites_ContextMenu_CWFrame, typeof(AC_CurtainWall_Frame_Settings));
                if (this.mType == typeof(AC_CurtainWall_Panel_Settings))
                    this.ButtonCallback(this.mCWPanelMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Panel, ImageResources.Favorites_ContextMenu_CWPanel, typeof(AC_CurtainWall_Panel_Settings));
                if (this.mType == typeof(AC_CurtainWall_Scheme_Settings))
                    this.ButtonCallback(this.mCWSchemeMenu, Resources.Resources.AC_Dialog_Favorites_CurtainWall_Scheme, ImageResources.Favorites_ContextMenu_CWScheme, typeof(AC_CurtainWall_Scheme_Settings));
                if (this.mType == typeof(AC_Hatch_Settings))
                    this.ButtonCallback(this.mFillMenu, Resources.Resources.AC_Dialog_Favorites_Fill, ImageResources.Favorites_ContextMenu_Fill, typeof(AC_Hatch_Settings));
                if (this.mType == typeof(AC_Polyline_Settings))
                    this.ButtonCallback(this.mPolylineMenu, Resources.Resources.AC_Dialog_Favorites_Polyline, ImageResources.Favorites_ContextMenu_Polyline, typeof(AC_Polyline_Settings));
                if (this.mType == typeof(AC_Spline_Settings))
                    this.ButtonCallback(this.mSplineMenu, Resources.Resources.AC_Dialog_Favorites_Spline, ImageResources.Favorites_ContextMenu_Spline, typeof(AC_Spline_Settings));
                if (this.mType == typeof(AC_Zone_Settings))
                    this.ButtonCallback(this.mZoneMenu, Resources.Resources.AC_Dialog_Favorites_Zone, ImageResources.Favorites_ContextMenu_Zone, typeof(AC_Zone_Settings));
                if (this.mType == typeof(AC_Shell_Settings))
                    this.ButtonCallback(this.mShellMenu, Resources.Resources.AC_Dialog_Favorites_Shell, ImageResources.Favorites_ContextMenu_Shell, typeof(AC_Shell_Settings));
                if (this.mType == typeof(AC_Stair_Settings))
                    this.ButtonCallback(this.mStairMenu, Resources.Resources.AC_Dialog_Favorites_Stair, ImageResources.Favorites_Stair, typeof(AC_Stair_Settings));
                if (this.mType == typeof(AC_Railing_Settings))
                    this.ButtonCallback(this.mRailingMenu, Resources.Resources.AC_Dialog_Favorites_Railing, ImageResources.Favorites_Railing, typeof(AC_Railing_Settings));
                if (this.mType == typeof(AC_Stair_Riser_Settings))
                    this.ButtonCallback(this.mStairRiserMenu, Resources.Resources.AC_Dialog_Favorites_StairRiser, ImageResources.Favorites_StairRiser, typeof(AC_Stair_Riser_Settings));
                if (this.mType == typeof(AC_Stair_Tread_Settings))
                    this.ButtonCallback(this.mStairTreadMenu, Resources.Resources.AC_Dialog_Favorites_StairTread, ImageResources.Favorites_StairTread, typeof(AC_Stair_Tread_Settings));
                if (this.mType == typeof(AC_Stair_Structure_UnderSide_Flight_Settings))
                    this.ButtonCallback(this.mStairStructureUnderSideFlightMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Flight, ImageResources.Favorites_Stair_Flight, typeof(AC_Stair_Structure_UnderSide_Flight_Settings));
                if (this.mType == typeof(AC_Stair_Structure_UnderSide_Landing_Settings))
                    this.ButtonCallback(this.mStairStructureUnderSideLandingMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Landing, ImageResources.Favorites_Stair_Landing, typeof(AC_Stair_Structure_UnderSide_Landing_Settings));
                if (this.mType == typeof(AC_Stair_Structure_Stringers_Flight_Settings))
                    this.ButtonCallback(this.mStairStructureStringersFlightMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Stringers_Flight, ImageResources.Favorites_Stair_StringerFlight, typeof(AC_Stair_Structure_Stringers_Flight_Settings));
                if (this.mType == typeof(AC_Stair_Structure_Stringers_Landing_Settings))
                    this.ButtonCallback(this.mStairStructureStringersLandingMenu, Resources.Resources.AC_Dialog_Favorites_StairStructure_Stringers_Landing, ImageResources.Favorites_Stair_StringerLanding, typeof(AC_Stair_Structure_Stringers_Landing_Settings));
                if (this.mType == typeof(AC_Railing_Segment_Settings))
                    this.ButtonCallback(this.mRailingSegmentMenu, Resources.Resources.AC_Dialog_Favorites_RailingSegment, ImageResources.Favorites_RailingSegment, typeof(AC_Railing_Segment_Settings));
                if (this.mType == typeof(AC_Railing_Node_Settings))
                    this.ButtonCallback(this.mRailingNodeMenu, Resources.Resources.AC_Dialog_Favorites_RailingNode, ImageResources.Favorites_RailingNode, typeof(AC_Railing_Node_Settings));
                if (this.mType == typeof(AC_Railing_Toprail_Settings))
                    this.ButtonCallback(this.mRailingToprailMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprail, ImageResources.Favorites_RailingToprail, typeof(AC_Railing_Toprail_Settings));
                if (this.mType == typeof(AC_Railing_Handrail_Settings))
                    this.ButtonCallback(this.mRailingHandrailMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrail, ImageResources.Favorites_RailingHandrail, typeof(AC_Railing_Handrail_Settings));
                if (this.mType == typeof(AC_Railing_Rail_Settings))
                    this.ButtonCallback(this.mRailingRailMenu, Resources.Resources.AC_Dialog_Favorites_RailingRail, ImageResources.Favorites_RailingRail, typeof(AC_Railing_Rail_Settings));
                if (this.mType == typeof(AC_Railing_InnerPost_Settings))
                    this.ButtonCallback(this.mRailingInnerPostMenu, Resources.Resources.AC_Dialog_Favorites_RailingInnerPost, ImageResources.Favorites_InnerPost, typeof(AC_Railing_InnerPost_Settings));
                if (this.mType == typeof(AC_Railing_BalusterSet_Settings))
                    this.ButtonCallback(this.mRailingBalusterSetMenu, Resources.Resources.AC_Dialog_Favorites_RailingBalusterSet, ImageResources.Favorites_RailingBaluster, typeof(AC_Railing_BalusterSet_Settings));
                if (this.mType == typeof(AC_Railing_Panel_Settings))
                    this.ButtonCallback(this.mRailingPanelMenu, Resources.Resources.AC_Dialog_Favorites_RailingPanel, ImageResources.Favorites_RailingPanel, typeof(AC_Railing_Panel_Settings));
                if (this.mType == typeof(AC_Railing_Post_Settings))
                    this.ButtonCallback(this.mRailingPostMenu, Resources.Resources.AC_Dialog_Favorites_RailingPost, ImageResources.Favorites_RailingPost, typeof(AC_Railing_Post_Settings));
                if (this.mType == typeof(AC_Railing_ToprailConnection_Settings))
                    this.ButtonCallback(this.mRailingToprailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprailConnection, ImageResources.Favorites_RailingToprailConnection, typeof(AC_Railing_ToprailConnection_Settings));
                if (this.mType == typeof(AC_Railing_HandrailConnection_Settings))
                    this.ButtonCallback(this.mRailingHandrailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrailConnection, ImageResources.ErrorIcon, typeof(AC_Railing_HandrailConnection_Settings));
                if (this.mType == typeof(AC_Railing_RailConnection_Settings))
                    this.ButtonCallback(this.mRailingRailConnectionMenu, Resources.Resources.AC_Dialog_Favorites_RailingRailConnection, ImageResources.ErrorIcon, typeof(AC_Railing_RailConnection_Settings));
                if (this.mType == typeof(AC_Railing_ToprailEnd_Settings))
                    this.ButtonCallback(this.mRailingToprailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingToprailEnd, ImageResources.Favorites_RailingToprailEnd, typeof(AC_Railing_ToprailEnd_Settings));
                if (this.mType == typeof(AC_Railing_HandrailEnd_Settings))
                    this.ButtonCallback(this.mRailingHandrailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingHandrailEnd, ImageResources.ErrorIcon, typeof(AC_Railing_HandrailEnd_Settings));
                if (this.mType == typeof(AC_Railing_RailEnd_Settings))
                    this.ButtonCallback(this.mRailingRailEndMenu, Resources.Resources.AC_Dialog_Favorites_RailingRailEnd, ImageResources.ErrorIcon, typeof(AC_Railing_RailEnd_Settings));
            }
            else
                this.PopulateSelector(ImageResources.Favorites_ContextMenu_Wall);
        }

        /// <summary>
        /// Switches the form to one element kind: heading, icon and check mark change at once, and
        /// the list is rebuilt after the async fetch. Exceptions from the fetch are not caught
        /// here; as an async void method it has no task for a caller to observe.
        /// </summary>
        private async void ButtonCallback(
          ToolStripMenuItem sender,
          string buttonText,
          Bitmap buttonImage,
          Type type)
        {
            // The button takes the kind's dialog heading, not the menu item's own text.
            this.mShowButton.Text = buttonText;
            this.mShowButton.Image = (Image)buttonImage;
            // Checks only the sender. When the sender is a stair or railing item, which is not in
            // the menu, every menu item ends up unchecked. The loop casts each entry to
            // ToolStripMenuItem, which holds because only such items are added.
            foreach (ToolStripMenuItem mItem in this.mContextMenu.Items)
                mItem.Checked = (object)mItem == (object)sender;
            // Set before the await so PopulateSelector stamps rows with the new kind even when the
            // fetch returns null.
            this.mType = type;
            // Tag is unboxed as AC_Elem_Type; every kind item gets one in InitializeComponent.
            List<AC_Favorite> favoritesAsync = await AC_FavoriteManager.Instance.GetFavoritesAsync((AC_Elem_Type)sender.Tag);
            // On a null result the previous mItems are kept, and the rebuild below redraws them
            // with the new icon and type.
            if (favoritesAsync != null)
            {
                // Replaces the contents of the shared list in place rather than assigning a new
                // list.
                this.mItems.Clear();
                this.mItems.AddRange((IEnumerable<AC_Favorite>)favoritesAsync);
            }
            // Runs after the fetch has finished, so the rows always reflect the latest mItems.
            this.PopulateSelector(buttonImage);
        }

        /// <summary>
        /// Keeps mSelected and the Select button in step with the list. The event also fires for
        /// deselection, so mSelected is cleared whenever no row remains selected.
        /// </summary>
        private void ItemSelectionChanged(
          object sender,
          ListViewItemSelectionChangedEventArgs args)
        {
            // MultiSelect is off, so the count is 0 or 1.
            if (this.mListView.SelectedItems.Count == 1)
            {
                this.mSelectButton.Enabled = true;
                // Tag was set to the favorite in PopulateSelector.
                this.mSelected = (AC_Favorite)this.mListView.SelectedItems[0].Tag;
            }
            else
            {
                this.mSelected = (AC_Favorite)null;
                this.mSelectButton.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds all rows from mItems with a one-image list, so every row uses icon index 0.
        /// </summary>
        private void PopulateSelector(Bitmap image)
        {
            ImageList imageList = new ImageList();
            imageList.Images.Add((Image)image);
            this.mListView.SmallImageList = imageList;
            this.mListView.Items.Clear();
            // Re-tags each favorite with mType. Switching from walls to slabs therefore also
            // rewrites the Type of any favorite object still in mItems.
            foreach (AC_Favorite mItem in this.mItems)
            {
                ListViewItem listViewItem = new ListViewItem(mItem.Name, 0);
                mItem.Type = this.mType;
                listViewItem.Tag = (object)mItem;
                this.mListView.Items.Add(listViewItem);
                // Restores an earlier choice, compared with AC_Favorite.Equals. For example, when
                // the constructor passes a selected door favorite, the fetched row equal to it is
                // selected and scrolled into view. Setting Selected raises ItemSelectionChanged,
                // which re-stores the favorite and enables Select.
                if (this.mSelected != null && this.mSelected.Equals((object)mItem))
                {
                    listViewItem.Selected = true;
                    listViewItem.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Opens the kind menu at the button's top-right corner; the point is relative to
        /// mShowButton.
        /// </summary>
        private void ShowButtonClicked(object sender, EventArgs e) => this.mContextMenu.Show((Control)this.mShowButton, new Point(this.mShowButton.Width, 0));
    }
}
