using GrassHopperConnection;

namespace PelbeRen
{
    partial class ACFavoriteSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mShowButton = new System.Windows.Forms.Button();
            this.mContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mWallMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mBeamMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSlabMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mRoofMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mShellMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mMeshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mMorphMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mDoorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mObjectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mCurtainWallMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mCWFrameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mCWPanelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mCWSchemeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mFillMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mPolylineMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mSplineMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mListView = new System.Windows.Forms.ListView();
            this.mListViewIconColumn = new System.Windows.Forms.ColumnHeader();
            this.mListViewNameColumn = new System.Windows.Forms.ColumnHeader();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mSelectButton = new System.Windows.Forms.Button();
            this.mContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mShowButton
            // 
            this.mShowButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mShowButton.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Wall;
            this.mShowButton.Location = new System.Drawing.Point(1, 3);
            this.mShowButton.Name = "mShowButton";
            this.mShowButton.Size = new System.Drawing.Size(287, 39);
            this.mShowButton.TabIndex = 1;
            this.mShowButton.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent____Show_Wall_Favorites;
            this.mShowButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mShowButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.mShowButton.UseVisualStyleBackColor = true;
            this.mShowButton.Click += new System.EventHandler(this.SelectButtonClicked);
            // 
            // mContextMenu
            // 
            this.mContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mWallMenu,
            this.mColumnMenu,
            this.mBeamMenu,
            this.mSlabMenu,
            this.mRoofMenu,
            this.mShellMenu,
            this.mMeshMenu,
            this.mMorphMenu,
            this.mWindowMenu,
            this.mDoorMenu,
            this.mObjectMenu,
            this.mCurtainWallMenu,
            this.mCWFrameMenu,
            this.mCWPanelMenu,
            this.mCWSchemeMenu,
            this.mFillMenu,
            this.mPolylineMenu,
            this.mSplineMenu});
            this.mContextMenu.Name = "mContextMenu";
            this.mContextMenu.Size = new System.Drawing.Size(190, 312);
            // 
            // mWallMenu
            // 
            this.mWallMenu.Checked = true;
            this.mWallMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mWallMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Wall;
            this.mWallMenu.Name = "mWallMenu";
            this.mWallMenu.Size = new System.Drawing.Size(189, 22);
            this.mWallMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Wall_Favorites;
            this.mWallMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Wall));
            // 
            // mColumnMenu
            // 
            this.mColumnMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Column;
            this.mColumnMenu.Name = "mColumnMenu";
            this.mColumnMenu.Size = new System.Drawing.Size(189, 22);
            this.mColumnMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Column_Favorites;
            this.mColumnMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Column));
            // 
            // mBeamMenu
            // 
            this.mBeamMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Beam;
            this.mBeamMenu.Name = "mBeamMenu";
            this.mBeamMenu.Size = new System.Drawing.Size(189, 22);
            this.mBeamMenu.Text = "Beam Favorites";
            this.mBeamMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Beam));
            // 
            // mSlabMenu
            // 
            this.mSlabMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Slab;
            this.mSlabMenu.Name = "mSlabMenu";
            this.mSlabMenu.Size = new System.Drawing.Size(189, 22);
            this.mSlabMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Slab_Favorites;
            this.mSlabMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Slab));
            // 
            // mRoofMenu
            // 
            this.mRoofMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Roof;
            this.mRoofMenu.Name = "mRoofMenu";
            this.mRoofMenu.Size = new System.Drawing.Size(189, 22);
            this.mRoofMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Roof_Favorites;
            this.mRoofMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.PlaneRoof));
            // 
            // mShellMenu
            // 
            this.mShellMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Shell;
            this.mShellMenu.Name = "mShellMenu";
            this.mShellMenu.Size = new System.Drawing.Size(189, 22);
            this.mShellMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Shell_Favorites;
            this.mShellMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Shell));
            // 
            // mMeshMenu
            // 
            this.mMeshMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Mesh;
            this.mMeshMenu.Name = "mMeshMenu";
            this.mMeshMenu.Size = new System.Drawing.Size(189, 22);
            this.mMeshMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Mesh_Favorites;
            this.mMeshMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Mesh));
            // 
            // mMorphMenu
            // 
            this.mMorphMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Morph;
            this.mMorphMenu.Name = "mMorphMenu";
            this.mMorphMenu.Size = new System.Drawing.Size(189, 22);
            this.mMorphMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Morph_Favorites;
            this.mMorphMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Morph));
            // 
            // mWindowMenu
            // 
            this.mWindowMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Window;
            this.mWindowMenu.Name = "mWindowMenu";
            this.mWindowMenu.Size = new System.Drawing.Size(189, 22);
            this.mWindowMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Window_Favorites;
            this.mWindowMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Window));
            // 
            // mDoorMenu
            // 
            this.mDoorMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Door;
            this.mDoorMenu.Name = "mDoorMenu";
            this.mDoorMenu.Size = new System.Drawing.Size(189, 22);
            this.mDoorMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Door_Favorites;
            this.mDoorMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Door));
            // 
            // mObjectMenu
            // 
            this.mObjectMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Object;
            this.mObjectMenu.Name = "mObjectMenu";
            this.mObjectMenu.Size = new System.Drawing.Size(189, 22);
            this.mObjectMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Object_Favorites;
            this.mObjectMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Object));
            // 
            // mCurtainWallMenu
            // 
            this.mCurtainWallMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_CurtainWall;
            this.mCurtainWallMenu.Name = "mCurtainWallMenu";
            this.mCurtainWallMenu.Size = new System.Drawing.Size(189, 22);
            this.mCurtainWallMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Curtain_Wall_Favorites;
            this.mCurtainWallMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.CWPerimeter));
            // 
            // mCWFrameMenu
            // 
            this.mCWFrameMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_CWFrame;
            this.mCWFrameMenu.Name = "mCWFrameMenu";
            this.mCWFrameMenu.Size = new System.Drawing.Size(189, 22);
            this.mCWFrameMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Frame_Favorites;
            this.mCWFrameMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.CWFrame));
            // 
            // mCWPanelMenu
            // 
            this.mCWPanelMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_CWPanel;
            this.mCWPanelMenu.Name = "mCWPanelMenu";
            this.mCWPanelMenu.Size = new System.Drawing.Size(189, 22);
            this.mCWPanelMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Panel_Favorites;
            this.mCWPanelMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.CWPanel));
            // 
            // mCWSchemeMenu
            // 
            this.mCWSchemeMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_CWScheme;
            this.mCWSchemeMenu.Name = "mCWSchemeMenu";
            this.mCWSchemeMenu.Size = new System.Drawing.Size(189, 22);
            this.mCWSchemeMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_CW_Scheme_Favorites;
            this.mCWSchemeMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.CWScheme));
            // 
            // mFillMenu
            // 
            this.mFillMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Fill;
            this.mFillMenu.Name = "mFillMenu";
            this.mFillMenu.Size = new System.Drawing.Size(189, 22);
            this.mFillMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Fill_Favorites;
            this.mFillMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.CWInfill));
            // 
            // mPolylineMenu
            // 
            this.mPolylineMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Polyline;
            this.mPolylineMenu.Name = "mPolylineMenu";
            this.mPolylineMenu.Size = new System.Drawing.Size(189, 22);
            this.mPolylineMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_PolyLine_Favorites;
            this.mPolylineMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Polyline));
            // 
            // mSplineMenu
            // 
            this.mSplineMenu.Image = global::PelbeRen.Resources.Resources.Favorites_ContextMenu_Spline;
            this.mSplineMenu.Name = "mSplineMenu";
            this.mSplineMenu.Size = new System.Drawing.Size(189, 22);
            this.mSplineMenu.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Spline_Favorites;
            this.mSplineMenu.Click += new System.EventHandler(ClickCallBackConstructor(SettingsTypeManaged.Spline));
            // 
            // mListView
            // 
            this.mListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mListViewIconColumn,
            this.mListViewNameColumn});
            this.mListView.FullRowSelect = true;
            this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.mListView.HideSelection = false;
            this.mListView.Location = new System.Drawing.Point(1, 48);
            this.mListView.MultiSelect = false;
            this.mListView.Name = "mListView";
            this.mListView.Size = new System.Drawing.Size(287, 219);
            this.mListView.TabIndex = 0;
            this.mListView.UseCompatibleStateImageBehavior = false;
            this.mListView.View = System.Windows.Forms.View.Details;
            this.mListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListView_ItemSelectionChanged);
            this.mListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            // 
            // mListViewIconColumn
            // 
            this.mListViewIconColumn.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Icon;
            this.mListViewIconColumn.Width = 30;
            // 
            // mListViewNameColumn
            // 
            this.mListViewNameColumn.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_Name;
            this.mListViewNameColumn.Width = 250;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(124, 275);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = global::PelbeRen.Resources.Resources.AC_Cancel_Button;
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // mSelectButton
            // 
            this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mSelectButton.Location = new System.Drawing.Point(205, 275);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new System.Drawing.Size(75, 23);
            this.mSelectButton.TabIndex = 3;
            this.mSelectButton.Text = global::PelbeRen.Resources.Resources.AC_Select_Button;
            this.mSelectButton.UseVisualStyleBackColor = true;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
            // 
            // ACFavoriteSelector
            // 
            this.AcceptButton = this.mSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(289, 303);
            this.Controls.Add(this.mSelectButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mListView);
            this.Controls.Add(this.mShowButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ACFavoriteSelector";
            this.Text = global::PelbeRen.Resources.Resources.ACFavoriteSelector_InitializeComponent_ACFavoriteSelector;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.mContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button mShowButton;
        private System.Windows.Forms.ContextMenuStrip mContextMenu;
        private System.Windows.Forms.ListView mListView;
        private System.Windows.Forms.Button mCancelButton;
        private System.Windows.Forms.Button mSelectButton;
        private System.Windows.Forms.ToolStripMenuItem mWallMenu;
        private System.Windows.Forms.ToolStripMenuItem mColumnMenu;
        private System.Windows.Forms.ToolStripMenuItem mBeamMenu;
        private System.Windows.Forms.ToolStripMenuItem mSlabMenu;
        private System.Windows.Forms.ToolStripMenuItem mObjectMenu;
        private System.Windows.Forms.ColumnHeader mListViewIconColumn;
        private System.Windows.Forms.ColumnHeader mListViewNameColumn;
        private System.Windows.Forms.ToolStripMenuItem mRoofMenu;
        private System.Windows.Forms.ToolStripMenuItem mWindowMenu;
        private System.Windows.Forms.ToolStripMenuItem mCurtainWallMenu;
        private System.Windows.Forms.ToolStripMenuItem mCWFrameMenu;
        private System.Windows.Forms.ToolStripMenuItem mCWPanelMenu;
        private System.Windows.Forms.ToolStripMenuItem mCWSchemeMenu;
        private System.Windows.Forms.ToolStripMenuItem mFillMenu;
        private System.Windows.Forms.ToolStripMenuItem mPolylineMenu;
        private System.Windows.Forms.ToolStripMenuItem mMeshMenu;
        private System.Windows.Forms.ToolStripMenuItem mShellMenu;
        private System.Windows.Forms.ToolStripMenuItem mDoorMenu;
        private System.Windows.Forms.ToolStripMenuItem mMorphMenu;
        private System.Windows.Forms.ToolStripMenuItem mSplineMenu;
    }
}
