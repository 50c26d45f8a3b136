/*
 * Shows a dialog for choosing one AC_Composite from the list handed to the base selector. Four
 * toggle buttons filter the list by element type (wall, slab, roof, shell), and the combo box
 * switches between large thumbnails and a details list. Each toggle or view change calls
 * PopulateSelector, which rebuilds the list view from scratch. Picking a row stores it in
 * mSelected, enables Select and fills the preview strip through CreatePreview. When the dialog
 * closes, the toggle states are written into the selected composite's SelectorFlags, and the
 * constructor reads them back on the next opening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
  public class AC_Composite_Selector : AC_AttributeSelector<AC_Composite>
  {
    #region Private Members

    /// <summary>
    /// Owns the tooltips created in InitializeComponent, so Dispose releases them with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// mPanel1 is the preview strip: mPanel7 holds the large image, and mPanel3 to mPanel6 hold the
    /// name, the size, the type icons and the core icon.
    /// </summary>
    private System.Windows.Forms.Panel mPanel1;
    private System.Windows.Forms.Panel mPanel2;
    private System.Windows.Forms.Panel mPanel3;
    private System.Windows.Forms.Panel mPanel4;
    private System.Windows.Forms.Panel mPanel5;
    private System.Windows.Forms.Panel mPanel6;
    private System.Windows.Forms.Panel mPanel7;

    private System.Windows.Forms.Button mExitButton;
    private System.Windows.Forms.Button mSelectButton;
    private System.Windows.Forms.ComboBox mComboBox;
    private System.Windows.Forms.Panel mPanel;

    private System.Windows.Forms.CheckBox mWallButton;
    private System.Windows.Forms.CheckBox mSlabButton;
    private System.Windows.Forms.CheckBox mRoofButton;

    private System.Windows.Forms.ListView mListView;
    private System.Windows.Forms.PictureBox mPictureBox;
    private System.Windows.Forms.Label mNameLabel;
    private System.Windows.Forms.Label mSizeLabel;
    private System.Windows.Forms.PictureBox mIsCorePictureBox;
    private System.Windows.Forms.PictureBox mRoofPictureBox;
    private System.Windows.Forms.PictureBox mSlabPictureBox;
    private System.Windows.Forms.PictureBox mWallPictureBox;
    private System.Windows.Forms.ColumnHeader mHeaderNames;
    private System.Windows.Forms.ColumnHeader mHeaderWall;
    private System.Windows.Forms.ColumnHeader mHeaderSlab;
    private System.Windows.Forms.ColumnHeader mHeaderRoof;
    private System.Windows.Forms.ToolTip mWallToolTip;
    private System.Windows.Forms.ToolTip mSlabToolTip;
    private System.Windows.Forms.ToolTip mRoofToolTip;
    private System.Windows.Forms.PictureBox mShellPictureBox;
    private System.Windows.Forms.CheckBox mShellButton;
    private System.Windows.Forms.ColumnHeader mHeaderShell;
    private System.Windows.Forms.PictureBox mSizePictureBox;
    private System.Windows.Forms.ToolTip mShellToolTip;
    private System.Windows.Forms.ToolTip mDisplayModeToolTip;

    #endregion

    #region Constructors

    /// <summary>
    /// InitializeComponent must run before PopulateSelector, because PopulateSelector reads the
    /// toggles and the list view.
    /// </summary>
    public AC_Composite_Selector(List<AC_Composite> attributes, AC_Composite selected = null) : base(attributes, selected)
    {
      this.InitializeComponent();

      this.PopulateSelector();

      if(selected != null)
      {
        // SelectorFlags bits are 8 wall, 4 slab, 1 roof and 2 shell; e.g. 12 checks wall and slab
        // and clears roof and shell. Each change fires FilterChanged and repopulates the list.
        this.mWallButton.Checked = ((selected.SelectorFlags & 8) == 8);
        this.mSlabButton.Checked = ((selected.SelectorFlags & 4) == 4);
        this.mRoofButton.Checked = ((selected.SelectorFlags & 1) == 1);
        this.mShellButton.Checked = ((selected.SelectorFlags & 2) == 2);
      }
    }

    #endregion

    #region Initialization

    protected override void Dispose(bool disposing)
    {
      if(disposing && (this.components != null))
        this.components.Dispose();

      base.Dispose(disposing);
    }

    /// <summary>
    /// Docked controls stack in reverse of their Controls.Add order, so the filter panel sits on
    /// top, then the preview strip, then the list.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.mPanel1 = new System.Windows.Forms.Panel();
      this.mPanel2 = new System.Windows.Forms.Panel();
      this.mPanel3 = new System.Windows.Forms.Panel();
      this.mPanel4 = new System.Windows.Forms.Panel();
      this.mPanel5 = new System.Windows.Forms.Panel();
      this.mPanel6 = new System.Windows.Forms.Panel();
      this.mPanel7 = new System.Windows.Forms.Panel();
      this.mSizePictureBox = new System.Windows.Forms.PictureBox();
      this.mShellPictureBox = new System.Windows.Forms.PictureBox();
      this.mIsCorePictureBox = new System.Windows.Forms.PictureBox();
      this.mRoofPictureBox = new System.Windows.Forms.PictureBox();
      this.mSlabPictureBox = new System.Windows.Forms.PictureBox();
      this.mWallPictureBox = new System.Windows.Forms.PictureBox();
      this.mPictureBox = new System.Windows.Forms.PictureBox();
      this.mSizeLabel = new System.Windows.Forms.Label();
      this.mNameLabel = new System.Windows.Forms.Label();
      this.mListView = new System.Windows.Forms.ListView();
      this.mHeaderNames = new System.Windows.Forms.ColumnHeader();
      this.mHeaderWall = new System.Windows.Forms.ColumnHeader();
      this.mHeaderSlab = new System.Windows.Forms.ColumnHeader();
      this.mHeaderRoof = new System.Windows.Forms.ColumnHeader();
      this.mHeaderShell = new System.Windows.Forms.ColumnHeader();
      this.mExitButton = new System.Windows.Forms.Button();
      this.mSelectButton = new System.Windows.Forms.Button();
      this.mComboBox = new System.Windows.Forms.ComboBox();
      this.mPanel = new System.Windows.Forms.Panel();
      this.mShellButton = new System.Windows.Forms.CheckBox();
      this.mRoofButton = new System.Windows.Forms.CheckBox();
      this.mSlabButton = new System.Windows.Forms.CheckBox();
      this.mWallButton = new System.Windows.Forms.CheckBox();
      this.mWallToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mSlabToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mRoofToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mShellToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mDisplayModeToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mPanel1.SuspendLayout();
      this.mPanel2.SuspendLayout();
      this.mPanel3.SuspendLayout();
      this.mPanel4.SuspendLayout();
      this.mPanel5.SuspendLayout();
      this.mPanel6.SuspendLayout();
      this.mPanel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mSizePictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mShellPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mIsCorePictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRoofPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSlabPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mWallPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
      this.mPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // mPanel1
      // 
      this.mPanel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mPanel1.BackColor = System.Drawing.Color.White;
      this.mPanel1.Controls.Add(this.mPanel6);
      this.mPanel1.Controls.Add(this.mPanel5);
      this.mPanel1.Controls.Add(this.mPanel4);
      this.mPanel1.Controls.Add(this.mPanel3);
      this.mPanel1.Controls.Add(this.mPanel7);
      this.mPanel1.Location = new System.Drawing.Point(0, 0);
      this.mPanel1.Name = "mPanel1";
      this.mPanel1.Size = new System.Drawing.Size(400, 90);
      this.mPanel1.TabIndex = 4;
      // 
      // mPanel2
      // 
      this.mPanel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.mPanel2.BackColor = System.Drawing.Color.White;
      this.mPanel2.Controls.Add(this.mListView);
      this.mPanel2.Location = new System.Drawing.Point(0, 0);
      this.mPanel2.Name = "mPanel2";
      this.mPanel2.Size = new System.Drawing.Size(400, 233);
      this.mPanel2.TabIndex = 4;
      // 
      // mPanel3
      // 
      this.mPanel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel3.Padding = new System.Windows.Forms.Padding(5, 6, 2, 0);
      this.mPanel3.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel3.BackColor = System.Drawing.Color.White;
      this.mPanel3.Controls.Add(this.mNameLabel);
      this.mPanel3.Location = new System.Drawing.Point(0, 0);
      this.mPanel3.Name = "mPanel3";
      this.mPanel3.Size = new System.Drawing.Size(200, 22);
      this.mPanel3.TabIndex = 4;
      // 
      // mPanel4
      // 
      this.mPanel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel4.Padding = new System.Windows.Forms.Padding(5, 2, 0, 0);
      this.mPanel2.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel4.BackColor = System.Drawing.Color.White;
      this.mPanel4.Controls.Add(this.mSizeLabel);
      this.mPanel4.Controls.Add(this.mSizePictureBox);
      this.mPanel4.Location = new System.Drawing.Point(0, 0);
      this.mPanel4.Name = "mPanel4";
      this.mPanel4.Size = new System.Drawing.Size(200, 22);
      this.mPanel4.TabIndex = 4;
      // 
      // mPanel5
      // 
      this.mPanel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this.mPanel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel5.BackColor = System.Drawing.Color.White;
      this.mPanel5.Controls.Add(this.mRoofPictureBox);
      this.mPanel5.Controls.Add(this.mShellPictureBox);
      this.mPanel5.Controls.Add(this.mSlabPictureBox);
      this.mPanel5.Controls.Add(this.mWallPictureBox);
      this.mPanel5.Location = new System.Drawing.Point(0, 0);
      this.mPanel5.Name = "mPanel5";
      this.mPanel5.Size = new System.Drawing.Size(200, 22);
      this.mPanel5.TabIndex = 4;
      // 
      // mPanel6
      // 
      this.mPanel6.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel6.Padding = new System.Windows.Forms.Padding(5, 0, 6, 0);
      this.mPanel6.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel6.BackColor = System.Drawing.Color.White;
      this.mPanel6.Controls.Add(this.mIsCorePictureBox);
      this.mPanel6.Location = new System.Drawing.Point(0, 0);
      this.mPanel6.Name = "mPanel6";
      this.mPanel6.Size = new System.Drawing.Size(200, 22);
      this.mPanel6.TabIndex = 4;
      // 
      // mPanel7
      // 
      this.mPanel7.Dock = System.Windows.Forms.DockStyle.Left;
      this.mPanel7.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel7.BackColor = System.Drawing.Color.White;
      this.mPanel7.Controls.Add(this.mPictureBox);
      this.mPanel7.Location = new System.Drawing.Point(0, 0);
      this.mPanel7.Name = "mPanel7";
      this.mPanel7.Size = new System.Drawing.Size(90, 90);
      this.mPanel7.TabIndex = 4;
      // 
      // mSizePictureBox
      // 
      this.mSizePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mSizePictureBox.Location = new System.Drawing.Point(0, 0);
      this.mSizePictureBox.Name = "mSizePictureBox";
      this.mSizePictureBox.Size = new System.Drawing.Size(14, 14);
      this.mSizePictureBox.TabIndex = 8;
      this.mSizePictureBox.TabStop = false;
      this.mSizePictureBox.Image = global::ArchiCAD.Resources.ImageResources.Size_Icon;
      this.mSizePictureBox.Visible = false;
      // 
      // mShellPictureBox
      // 
      this.mShellPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mShellPictureBox.Location = new System.Drawing.Point(0, 0);
      this.mShellPictureBox.Name = "mShellPictureBox";
      this.mShellPictureBox.Size = new System.Drawing.Size(18, 16);
      this.mShellPictureBox.TabIndex = 7;
      this.mShellPictureBox.TabStop = false;
      this.mShellPictureBox.Image = global::ArchiCAD.Resources.ImageResources.Input_Param_Shell;
      this.mShellPictureBox.Visible = false;
      // 
      // mIsCorePictureBox
      // 
      this.mIsCorePictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mIsCorePictureBox.Location = new System.Drawing.Point(0, 0);
      this.mIsCorePictureBox.Name = "mIsCorePictureBox";
      this.mIsCorePictureBox.Size = new System.Drawing.Size(16, 16);
      this.mIsCorePictureBox.TabIndex = 4;
      this.mIsCorePictureBox.TabStop = false;
      // 
      // mRoofPictureBox
      // 
      this.mRoofPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mRoofPictureBox.Location = new System.Drawing.Point(0, 0);
      this.mRoofPictureBox.Name = "mRoofPictureBox";
      this.mRoofPictureBox.Size = new System.Drawing.Size(18, 16);
      this.mRoofPictureBox.TabIndex = 4;
      this.mRoofPictureBox.TabStop = false;
      this.mRoofPictureBox.Image = global::ArchiCAD.Resources.ImageResources.Input_Param_Roof;
      this.mRoofPictureBox.Visible = false;
      // 
      // mSlabPictureBox
      // 
      this.mSlabPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mSlabPictureBox.Location = new System.Drawing.Point(0, 0);
      this.mSlabPictureBox.Name = "mSlabPictureBox";
      this.mSlabPictureBox.Size = new System.Drawing.Size(18, 16);
      this.mSlabPictureBox.TabIndex = 4;
      this.mSlabPictureBox.TabStop = false;
      this.mSlabPictureBox.Image = global::ArchiCAD.Resources.ImageResources.Input_Param_Slab;
      this.mSlabPictureBox.Visible = false;
      // 
      // mWallPictureBox
      // 
      this.mWallPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.mWallPictureBox.Location = new System.Drawing.Point(0, 0);
      this.mWallPictureBox.Name = "mWallPictureBox";
      this.mWallPictureBox.Size = new System.Drawing.Size(18, 16);
      this.mWallPictureBox.TabIndex = 4;
      this.mWallPictureBox.TabStop = false;
      this.mWallPictureBox.Image = global::ArchiCAD.Resources.ImageResources.Input_Param_Wall;
      this.mWallPictureBox.Visible = false;
      // 
      // mPictureBox
      // 
      this.mPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
      this.mPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPictureBox.Location = new System.Drawing.Point(5, 4);
      this.mPictureBox.Name = "mPictureBox";
      this.mPictureBox.Size = new System.Drawing.Size(80, 80);
      this.mPictureBox.TabIndex = 4;
      this.mPictureBox.TabStop = false;
      // 
      // mSizeLabel
      // 
      this.mSizeLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.mSizeLabel.AutoSize = true;
      this.mSizeLabel.Location = new System.Drawing.Point(0, 0);
      this.mSizeLabel.Name = "mSizeLabel";
      this.mSizeLabel.Size = new System.Drawing.Size(55, 13);
      this.mSizeLabel.TabIndex = 5;
      this.mSizeLabel.Text = "";
      // 
      // mNameLabel
      // 
      this.mNameLabel.Dock = System.Windows.Forms.DockStyle.Left;
      this.mNameLabel.AutoSize = true;
      this.mNameLabel.AutoEllipsis = true;
      this.mNameLabel.Location = new System.Drawing.Point(0, 0);
      this.mNameLabel.Name = "mNameLabel";
      this.mNameLabel.Size = new System.Drawing.Size(270, 13);
      this.mNameLabel.TabIndex = 6;
      this.mNameLabel.Text = "";
      // 
      // mListView
      // 
      this.mListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mListView.Columns.AddRange(new ColumnHeader[] {
            this.mHeaderNames,
            this.mHeaderWall,
            this.mHeaderSlab,
            this.mHeaderRoof,
            this.mHeaderShell});
      this.mListView.FullRowSelect = true;
      this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.mListView.Location = new System.Drawing.Point(0, 3);
      this.mListView.Name = "mListView";
      this.mListView.OwnerDraw = true;
      this.mListView.HideSelection = false;
      this.mListView.MultiSelect = false;
      this.mListView.Size = new System.Drawing.Size(395, 233);
      this.mListView.TabIndex = 0;
      this.mListView.UseCompatibleStateImageBehavior = false;
      this.mListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
      this.mListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.ListView_DrawSubItem);
      this.mListView.SelectedIndexChanged += new System.EventHandler(this.ListView_SelectedIndexChanged);
      this.mListView.MouseDoubleClick += OnMouseDoubleClick;
      this.mListView.MouseMove += OnMouseMove;
      this.mListView.MouseLeave += OnMouseLeave;
      // 
      // mHeaderNames
      // 
      this.mHeaderNames.Text = "";
      this.mHeaderNames.Width = 300;
      // 
      // mHeaderWall
      // 
      this.mHeaderWall.Text = "";
      this.mHeaderWall.Width = 20;
      // 
      // mHeaderSlab
      // 
      this.mHeaderSlab.Text = "";
      this.mHeaderSlab.Width = 20;
      // 
      // mHeaderRoof
      // 
      this.mHeaderRoof.Text = "";
      this.mHeaderRoof.Width = 20;
      // 
      // mHeaderShell
      // 
      this.mHeaderShell.Text = "";
      this.mHeaderShell.Width = 20;
      // 
      // mExitButton
      // 
      this.mExitButton.Anchor = (AnchorStyles)(AnchorStyles.Right | AnchorStyles.Bottom);
      this.mExitButton.Location = new System.Drawing.Point(220, 385);
      this.mExitButton.Name = "mExitButton";
      this.mExitButton.Size = new System.Drawing.Size(75, 23);
      this.mExitButton.TabIndex = 5;
      this.mExitButton.Text = Resources.Resources.AC_Cancel_Button;
      this.mExitButton.UseVisualStyleBackColor = true;
      this.mExitButton.Click += new System.EventHandler(this.OnCancelButtonClick);
      // 
      // mSelectButton
      // 
      this.mSelectButton.Anchor = (AnchorStyles)(AnchorStyles.Right | AnchorStyles.Bottom);
      this.mSelectButton.Enabled = false;
      this.mSelectButton.Location = new System.Drawing.Point(300, 385);
      this.mSelectButton.Name = "mSelectButton";
      this.mSelectButton.Size = new System.Drawing.Size(75, 23);
      this.mSelectButton.TabIndex = 6;
      this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
      this.mSelectButton.UseVisualStyleBackColor = true;
      this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
      // 
      // mComboBox
      // 
      this.mComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.mComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mComboBox.FormattingEnabled = true;
      this.mComboBox.Items.AddRange(new object[] {
            "Thumb",
            "List"});
      this.mComboBox.Location = new System.Drawing.Point(13, 385);
      this.mComboBox.Name = "mComboBox";
      this.mComboBox.Size = new System.Drawing.Size(41, 21);
      this.mComboBox.TabIndex = 4;
      this.mComboBox.SelectedIndex = 0;
      mDisplayModeToolTip.SetToolTip(this.mComboBox, Resources.Resources.ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons);
      this.mComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
      this.mComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
      // 
      // mPanel
      // 
      this.mPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.mPanel.Controls.Add(this.mShellButton);
      this.mPanel.Controls.Add(this.mRoofButton);
      this.mPanel.Controls.Add(this.mSlabButton);
      this.mPanel.Controls.Add(this.mWallButton);
      this.mPanel.Location = new System.Drawing.Point(0, 0);
      this.mPanel.Name = "mPanel";
      this.mPanel.Size = new System.Drawing.Size(400, 50);
      // 
      // mShellButton
      // 
      this.mShellButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.mShellButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mShellButton.Image = global::ArchiCAD.Resources.ImageResources.RuledSmall;
      this.mShellButton.Location = new System.Drawing.Point(118, 11);
      this.mShellButton.Name = "mShellButton";
      this.mShellButton.Size = new System.Drawing.Size(33, 30);
      this.mShellButton.TabIndex = 4;
      this.mShellToolTip.SetToolTip(this.mShellButton, Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Shell_elements);
      this.mShellButton.UseVisualStyleBackColor = true;
      this.mShellButton.CheckedChanged += new System.EventHandler(this.FilterChanged);
      // 
      // mRoofButton
      // 
      this.mRoofButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.mRoofButton.Checked = true;
      this.mRoofButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mRoofButton.Image = global::ArchiCAD.Resources.ImageResources.PolyRoof;
      this.mRoofButton.Location = new System.Drawing.Point(82, 11);
      this.mRoofButton.Name = "mRoofButton";
      this.mRoofButton.Size = new System.Drawing.Size(33, 30);
      this.mRoofButton.TabIndex = 3;
      this.mRoofToolTip.SetToolTip(this.mRoofButton, Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Roof_elements);
      this.mRoofButton.UseVisualStyleBackColor = true;
      this.mRoofButton.CheckedChanged += new System.EventHandler(this.FilterChanged);
      // 
      // mSlabButton
      // 
      this.mSlabButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.mSlabButton.Checked = true;
      this.mSlabButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mSlabButton.Image = global::ArchiCAD.Resources.ImageResources.Slab;
      this.mSlabButton.Location = new System.Drawing.Point(46, 11);
      this.mSlabButton.Name = "mSlabButton";
      this.mSlabButton.Size = new System.Drawing.Size(33, 30);
      this.mSlabButton.TabIndex = 2;
      this.mSlabToolTip.SetToolTip(this.mSlabButton, Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Slab_elements);
      this.mSlabButton.UseVisualStyleBackColor = true;
      this.mSlabButton.CheckedChanged += new System.EventHandler(this.FilterChanged);
      // 
      // mWallButton
      // 
      this.mWallButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.mWallButton.Checked = true;
      this.mWallButton.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mWallButton.Image = global::ArchiCAD.Resources.ImageResources.Wall;
      this.mWallButton.Location = new System.Drawing.Point(10, 11);
      this.mWallButton.Name = "mWallButton";
      this.mWallButton.Size = new System.Drawing.Size(33, 30);
      this.mWallButton.TabIndex = 1;
      this.mWallToolTip.SetToolTip(this.mWallButton, Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Wall_elements);
      this.mWallButton.UseVisualStyleBackColor = true;
      this.mWallButton.CheckedChanged += new System.EventHandler(this.FilterChanged);
      // 
      // AC_Composite_Selector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(400, 415);
      this.ControlBox = false;
      this.Controls.Add(this.mPanel2);
      this.Controls.Add(this.mPanel1);
      this.Controls.Add(this.mPanel);
      this.Controls.Add(this.mComboBox);
      this.Controls.Add(this.mSelectButton);
      this.Controls.Add(this.mExitButton);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MinimumSize = new System.Drawing.Size(400, 415);
      this.Name = "AC_Composite_Selector";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = false;
      this.Load += new System.EventHandler(this.OnLoad);
      this.Deactivate += new System.EventHandler(this.OnDeactivate);
      this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
      this.mPanel1.ResumeLayout(false);
      this.mPanel1.PerformLayout();
      this.mPanel2.ResumeLayout(false);
      this.mPanel2.PerformLayout();
      this.mPanel3.ResumeLayout(false);
      this.mPanel3.PerformLayout();
      this.mPanel4.ResumeLayout(false);
      this.mPanel4.PerformLayout();
      this.mPanel5.ResumeLayout(false);
      this.mPanel5.PerformLayout();
      this.mPanel6.ResumeLayout(false);
      this.mPanel6.PerformLayout();
      this.mPanel7.ResumeLayout(false);
      this.mPanel7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mSizePictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mShellPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mIsCorePictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mRoofPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSlabPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mWallPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
      this.mPanel.ResumeLayout(false);
      this.mPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    #region Events

    /// <summary>
    /// Sets or clears only the four type bits, so other bits of SelectorFlags are kept; e.g. flags
    /// 0 with only wall checked becomes 8. Nothing is stored when no composite is selected.
    /// </summary>
    protected void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if(this.Selected != null)
      {
        if(this.mWallButton.Checked)
          this.Selected.SelectorFlags |= 8;
        else
          this.Selected.SelectorFlags &= ~8;

        if(this.mSlabButton.Checked)
          this.Selected.SelectorFlags |= 4;
        else
          this.Selected.SelectorFlags &= ~4;

        if(this.mRoofButton.Checked)
          this.Selected.SelectorFlags |= 1;
        else
          this.Selected.SelectorFlags &= ~1;

        if(this.mShellButton.Checked)
          this.Selected.SelectorFlags |= 2;
        else
          this.Selected.SelectorFlags &= ~2;
      }
    }

    /// <summary>
    /// Index 0 draws the thumbnail icon. Any other index, including -1, draws the list icon. Both
    /// bitmaps are disposed once drawn.
    /// </summary>
    private void ComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs args)
    {
      args.DrawBackground();
      args.DrawFocusRectangle();

      using (var source = args.Index == 0 ? Resources.ImageResources.ProfileSelector_Preview_Thumbnails: Resources.ImageResources.ProfileSelector_Preview_List)
      using (var image = AC_Utility.Image.ScaleImage(source, args.Bounds.Size))
        args.Graphics.DrawImage(image, args.Bounds.X, args.Bounds.Y);
    }

    /// <summary>
    /// Rebuilding is needed because PopulateSelector sizes the item images by the current view.
    /// </summary>
    private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs args)
    {
      if(this.mComboBox.SelectedIndex == 0)
      {
        this.mListView.View = System.Windows.Forms.View.LargeIcon;
        this.PopulateSelector();
      }

      if(this.mComboBox.SelectedIndex == 1)
      {
        this.mListView.View = System.Windows.Forms.View.Details;
        this.PopulateSelector();
      }
    }

    private void FilterChanged(object sender, System.EventArgs args)
    {
      this.PopulateSelector();
    }

    /// <summary>
    /// In Details view DrawDefault stays false, so rows are painted only through
    /// ListView_DrawSubItem.
    /// </summary>
    private void ListView_DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs args)
    {
      if(args.Item.ListView.View != System.Windows.Forms.View.Details)
      {
        args.DrawDefault = true;
        return;
      }
    }

    /// <summary>
    /// Columns 1 to 4 show a type icon when the composite has that type. Column 0, which holds the
    /// name and image, falls through to default drawing. The highlight is painted only while the
    /// list has focus.
    /// </summary>
    private void ListView_DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs args)
    {
      if((args.ColumnIndex > 0) && (args.ColumnIndex < 5))
      {
        if(args.Item.Selected && args.Item.ListView.Focused)
          args.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, args.Bounds);

        System.Drawing.Bitmap image = null;

        // Tag is set to the composite in PopulateSelector, so the cast holds for every row it
        // created.
        AC_Composite composite = (AC_Composite)args.Item.Tag;

        switch(args.ColumnIndex)
        {
          case 1: image = composite.IsWall? Resources.ImageResources.Input_Param_Wall : null; break;
          case 2: image = composite.IsSlab ? Resources.ImageResources.Input_Param_Slab : null; break;
          case 3: image = composite.IsRoof ? Resources.ImageResources.Input_Param_Roof : null; break;
          case 4: image = composite.IsShell ? Resources.ImageResources.Input_Param_Shell : null; break;
          
        }

        if(image != null)
        {
          using (image)
          using (var scaled = AC_Utility.Image.ScaleImage(image, args.Bounds.Size))
            args.Graphics.DrawImage(scaled, args.Bounds.X, args.Bounds.Y);
        }
        return;
      }

      args.DrawDefault = true;
    }

    private void ListView_SelectedIndexChanged(object sender, System.EventArgs args)
    {
      // MultiSelect is off, so the count is 0 or 1. With 0, the Select button is disabled and
      // mSelected is cleared.
      if(this.mListView.SelectedItems.Count == 1)
      {
        this.mSelectButton.Enabled = true;

        this.mSelected = (AC_Composite)this.mListView.SelectedItems[0].Tag;

        this.CreatePreview(this.mSelected);
      }
      else
      {
        this.mSelectButton.Enabled = false;
        this.mSelected = null;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the items and both image lists from mItems, using the current filter toggles and
    /// view.
    /// </summary>
    private void PopulateSelector()
    {
      // Image size is 32x32 in LargeIcon view and 24x16 otherwise, times mScaleFactor; a factor of
      // 1.5 gives 48x48 or 36x24.
      int width = (int)(this.mScaleFactor.Width * (this.mListView.View == View.LargeIcon ? 32 : 24));
      int height = (int)(this.mScaleFactor.Height * (this.mListView.View == View.LargeIcon ? 32 : 16));

      this.mListView.Items.Clear();

      // New image lists are made on each call. Only the list for the current view receives images.
      this.mListView.LargeImageList = new System.Windows.Forms.ImageList() { ImageSize = new Size(width, height) };
      this.mListView.SmallImageList = new System.Windows.Forms.ImageList() { ImageSize = new Size(width, height) };

      foreach(var item in this.mItems)
      {
        if (item == null)
          continue;

        // A composite is kept if any checked toggle matches one of its types. With all toggles off
        // the list is empty.
        if (!((this.mWallButton.Checked && item.IsWall) || (this.mSlabButton.Checked && item.IsSlab) || (this.mRoofButton.Checked && item.IsRoof) || (this.mShellButton.Checked && item.IsShell)))
          continue;

        if (this.mListView.View == System.Windows.Forms.View.LargeIcon)
        {
          this.mListView.LargeImageList.Images.Add(item.CreateImage(width, height, null, false));
        }
        else
        {
          this.mListView.SmallImageList.Images.Add(item.CreateImage(width, height, null, false));
        }
      }

      // The second pass applies the same null check and filter as the first. That keeps each
      // item's image index equal to the position of its image.
      int index = 0;

      foreach(var item in this.mItems)
      {
        if(item == null)
          continue;

        if(!((this.mWallButton.Checked && item.IsWall) || (this.mSlabButton.Checked && item.IsSlab) || (this.mRoofButton.Checked && item.IsRoof) || (this.mShellButton.Checked && item.IsShell)))
          continue;

        var listItem = new System.Windows.Forms.ListViewItem(item.Name, index++);
        
        // Four empty sub-items give columns 1 to 4 a cell for ListView_DrawSubItem to paint icons
        // in.
        listItem.SubItems.AddRange(new string[]{string.Empty, string.Empty, string.Empty, string.Empty});
        
        listItem.Tag = item;

        this.mListView.Items.Add(listItem);

        // Selecting the row again fires ListView_SelectedIndexChanged, which refreshes the
        // preview, and EnsureVisible scrolls the row into view.
        if(this.mSelected != null && this.mSelected.Equals(item))
        {
          listItem.Selected = true;
          listItem.EnsureVisible();
        }
      }
    }

    /// <summary>
    /// With null, clears the image and texts and hides the icons; otherwise fills them from the
    /// composite.
    /// </summary>
    protected override void CreatePreview(AC_Composite attr)
    {
      if(attr == null)
      {
        this.mPictureBox.Image = null;
        this.mNameLabel.Text = string.Empty;
        this.mSizeLabel.Text = string.Empty;

        this.mWallPictureBox.Visible = false;
        this.mSlabPictureBox.Visible = false;
        this.mRoofPictureBox.Visible = false;
        this.mShellPictureBox.Visible = false;
        this.mSizePictureBox.Visible = false;

        this.mIsCorePictureBox.Image = null;
      }
      else
      {
        this.mPictureBox.Image = attr.CreateImage(this.mPictureBox.ClientSize.Width, this.mPictureBox.ClientSize.Height, null, false);
        this.mNameLabel.Text = attr.Name;
        // Thickness is multiplied by 1000 and formatted in the current culture; e.g. 0.3 shows as
        // 300.
        this.mSizeLabel.Text = (attr.Thickness * 1000).ToString(System.Globalization.CultureInfo.CurrentCulture);

        this.mWallPictureBox.Visible = attr.IsWall;
        this.mSlabPictureBox.Visible = attr.IsSlab;
        this.mRoofPictureBox.Visible = attr.IsRoof;
        this.mShellPictureBox.Visible = attr.IsShell;

        // The core icon is scaled to the picture box. IsCore == true picks Core, and anything else
        // picks NoCore.
        this.mIsCorePictureBox.Image  = AC_Utility.Image.ScaleImage(attr.IsCore == true ? Resources.ImageResources.Core : Resources.ImageResources.NoCore, this.mIsCorePictureBox.ClientSize);

        this.mSizePictureBox.Visible = true;
      }
    }

    /// <summary>
    /// Column widths scale by the same factor as the form; at 1.25, 300 becomes 375 and 20 becomes
    /// 25. The icons are then scaled again to the resized picture boxes.
    /// </summary>
    protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
    {
      base.ScaleControl(factor, specified);

      this.mHeaderNames.Width = (int)(factor.Width * this.mHeaderNames.Width);
      this.mHeaderWall.Width = (int)(factor.Width * this.mHeaderWall.Width);
      this.mHeaderSlab.Width = (int)(factor.Width * this.mHeaderSlab.Width);
      this.mHeaderRoof.Width = (int)(factor.Width * this.mHeaderRoof.Width);
      this.mHeaderShell.Width = (int)(factor.Width * this.mHeaderShell.Width);

      this.mWallPictureBox.Image = AC_Utility.Image.ScaleImage(Resources.ImageResources.Input_Param_Wall, this.mWallPictureBox.ClientSize);
      this.mSlabPictureBox.Image = AC_Utility.Image.ScaleImage(Resources.ImageResources.Input_Param_Slab, this.mSlabPictureBox.ClientSize);
      this.mShellPictureBox.Image = AC_Utility.Image.ScaleImage(Resources.ImageResources.Input_Param_Shell, this.mShellPictureBox.ClientSize);
      this.mRoofPictureBox.Image = AC_Utility.Image.ScaleImage(Resources.ImageResources.Input_Param_Roof, this.mRoofPictureBox.ClientSize);
      this.mSizePictureBox.Image = AC_Utility.Image.ScaleImage(Resources.ImageResources.Size_Icon, this.mSizePictureBox.ClientSize);
    }

    #endregion
  }
}
