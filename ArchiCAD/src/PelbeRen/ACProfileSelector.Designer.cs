using System;
using PelbeRen.Resources;

namespace PelbeRen
{
  partial class ACProfileSelector
  {
    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.SplitContainer SplitContainer;
    private System.Windows.Forms.Button ExitButton;
    private System.Windows.Forms.Button SelectButton;
    private System.Windows.Forms.ComboBox ComboBox;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.CheckBox WallButton;
    private System.Windows.Forms.CheckBox ColumnButton;
    private System.Windows.Forms.CheckBox BeamButton;
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.PictureBox ProfilePictureBox;
    private System.Windows.Forms.Label NameLabel;
    private System.Windows.Forms.Label SizeLabel;
    private System.Windows.Forms.PictureBox IsCorePictureBox;
    private System.Windows.Forms.PictureBox BeamPictureBox;
    private System.Windows.Forms.PictureBox ColumnPictureBox;
    private System.Windows.Forms.PictureBox WallPictureBox;
    private System.Windows.Forms.ColumnHeader Names;
    private System.Windows.Forms.ColumnHeader Wall;
    private System.Windows.Forms.ColumnHeader Column;
    private System.Windows.Forms.ColumnHeader Beam;
    private System.Windows.Forms.ToolTip WallToolTip;
    private System.Windows.Forms.ToolTip ColumnToolTip;
    private System.Windows.Forms.ToolTip BeamToolTip;
    private System.Windows.Forms.ToolTip DisplayModeToolTip;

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
      this.SplitContainer = new System.Windows.Forms.SplitContainer();
      this.IsCorePictureBox = new System.Windows.Forms.PictureBox();
      this.BeamPictureBox = new System.Windows.Forms.PictureBox();
      this.ColumnPictureBox = new System.Windows.Forms.PictureBox();
      this.WallPictureBox = new System.Windows.Forms.PictureBox();
      this.ProfilePictureBox = new System.Windows.Forms.PictureBox();
      this.SizeLabel = new System.Windows.Forms.Label();
      this.NameLabel = new System.Windows.Forms.Label();
      this.listView1 = new System.Windows.Forms.ListView();
      this.Names = new System.Windows.Forms.ColumnHeader();
      this.Wall = new System.Windows.Forms.ColumnHeader();
      this.Column = new System.Windows.Forms.ColumnHeader();
      this.Beam = new System.Windows.Forms.ColumnHeader();
      this.ExitButton = new System.Windows.Forms.Button();
      this.SelectButton = new System.Windows.Forms.Button();
      this.ComboBox = new System.Windows.Forms.ComboBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.BeamButton = new System.Windows.Forms.CheckBox();
      this.ColumnButton = new System.Windows.Forms.CheckBox();
      this.WallButton = new System.Windows.Forms.CheckBox();
      this.WallToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.ColumnToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.BeamToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.DisplayModeToolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).BeginInit();
      this.SplitContainer.Panel1.SuspendLayout();
      this.SplitContainer.Panel2.SuspendLayout();
      this.SplitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.IsCorePictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BeamPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ColumnPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.WallPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ProfilePictureBox)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // SplitContainer
      // 
      this.SplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.SplitContainer.Location = new System.Drawing.Point(0, 45);
      this.SplitContainer.Name = "SplitContainer";
      this.SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // SplitContainer.Panel1
      // 
      this.SplitContainer.Panel1.BackColor = System.Drawing.Color.White;
      this.SplitContainer.Panel1.Controls.Add(this.IsCorePictureBox);
      this.SplitContainer.Panel1.Controls.Add(this.BeamPictureBox);
      this.SplitContainer.Panel1.Controls.Add(this.ColumnPictureBox);
      this.SplitContainer.Panel1.Controls.Add(this.WallPictureBox);
      this.SplitContainer.Panel1.Controls.Add(this.ProfilePictureBox);
      this.SplitContainer.Panel1.Controls.Add(this.SizeLabel);
      this.SplitContainer.Panel1.Controls.Add(this.NameLabel);
      // 
      // SplitContainer.Panel2
      // 
      this.SplitContainer.Panel2.Controls.Add(this.listView1);
      this.SplitContainer.Size = new System.Drawing.Size(315, 330);
      this.SplitContainer.IsSplitterFixed = true;
      this.SplitContainer.SplitterDistance = 107;
      this.SplitContainer.TabStop = false;
      this.SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      // 
      // IsCorePictureBox
      // 
      this.IsCorePictureBox.Location = new System.Drawing.Point(115, 57);
      this.IsCorePictureBox.Name = "IsCorePictureBox";
      this.IsCorePictureBox.Size = new System.Drawing.Size(16, 16);
      this.IsCorePictureBox.TabStop = false;
      // 
      // BeamPictureBox
      // 
      this.BeamPictureBox.Location = new System.Drawing.Point(159, 35);
      this.BeamPictureBox.Name = "BeamPictureBox";
      this.BeamPictureBox.Size = new System.Drawing.Size(16, 16);
      this.BeamPictureBox.TabStop = false;
      this.BeamPictureBox.Visible = false;
      this.BeamPictureBox.Image = Resources.Resources.Favorites_ContextMenu_Beam;
      // 
      // ColumnPictureBox
      // 
      this.ColumnPictureBox.Location = new System.Drawing.Point(137, 35);
      this.ColumnPictureBox.Name = "ColumnPictureBox";
      this.ColumnPictureBox.Size = new System.Drawing.Size(16, 16);
      this.ColumnPictureBox.TabStop = false;
      this.ColumnPictureBox.Visible = false;
      this.ColumnPictureBox.Image = Resources.Resources.Favorites_ContextMenu_Column;
      // 
      // WallPictureBox
      // 
      this.WallPictureBox.Location = new System.Drawing.Point(115, 35);
      this.WallPictureBox.Name = "WallPictureBox";
      this.WallPictureBox.Size = new System.Drawing.Size(16, 16);
      this.WallPictureBox.TabStop = false;
      this.WallPictureBox.Visible = false;
      this.WallPictureBox.Image = Resources.Resources.Favorites_ContextMenu_Wall;
      // 
      // ProfilePictureBox
      // 
      this.ProfilePictureBox.Location = new System.Drawing.Point(10, 4);
      this.ProfilePictureBox.Name = "ProfilePictureBox";
      this.ProfilePictureBox.Size = new System.Drawing.Size(100, 100);
      this.ProfilePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ProfilePictureBox.TabStop = false;
      // 
      // SizeLabel
      // 
      this.SizeLabel.AutoSize = true;
      this.SizeLabel.Location = new System.Drawing.Point(112, 19);
      this.SizeLabel.Name = "SizeLabel";
      this.SizeLabel.Size = new System.Drawing.Size(60, 13);
      this.SizeLabel.Text = "";
      // 
      // NameLabel
      // 
      this.NameLabel.AutoSize = false;
      this.NameLabel.AutoEllipsis = true;
      this.NameLabel.Location = new System.Drawing.Point(111, 6);
      this.NameLabel.Name = "NameLabel";
      this.NameLabel.Size = new System.Drawing.Size(200, 13);
      this.NameLabel.Text = "";
      // 
      // listView1
      // 
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Names,
            this.Wall,
            this.Column,
            this.Beam});
      this.listView1.Location = new System.Drawing.Point(0, 3);
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(315, 220);
      this.listView1.TabIndex = 0;
      this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.listView1.OwnerDraw = true;
      this.listView1.FullRowSelect = true;
      this.listView1.HideSelection = false;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
      this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView1_DrawItem);
      this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView1_DrawSubItem);
      this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
      this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
      this.listView1.MouseLeave += new System.EventHandler(this.OnMouseLeave);
      // 
      // Names
      // 
      this.Names.Text = "";
      this.Names.Width = 235;
      // 
      // Wall
      // 
      this.Wall.Text = "";
      this.Wall.Width = 20;
      // 
      // Column
      // 
      this.Column.Text = "";
      this.Column.Width = 20;
      // 
      // Beam
      // 
      this.Beam.Text = "";
      this.Beam.Width = 20;
      // 
      // ExitButton
      // 
      this.ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ExitButton.Location = new System.Drawing.Point(150, 385);
      this.ExitButton.Name = "ExitButton";
      this.ExitButton.Size = new System.Drawing.Size(75, 23);
      this.ExitButton.TabIndex = 5;
      this.ExitButton.Text = global::PelbeRen.Resources.Resources.AC_Cancel_Button;
      this.ExitButton.UseVisualStyleBackColor = true;
      this.ExitButton.Click += new System.EventHandler(this.OnCancelButtonClick);
      // 
      // SelectButton
      // 
      this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.SelectButton.Enabled = false;
      this.SelectButton.Location = new System.Drawing.Point(230, 385);
      this.SelectButton.Name = "SelectButton";
      this.SelectButton.Size = new System.Drawing.Size(75, 23);
      this.SelectButton.TabIndex = 6;
      this.SelectButton.Text = global::PelbeRen.Resources.Resources.AC_Select_Button;
      this.SelectButton.UseVisualStyleBackColor = true;
      this.SelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
      // 
      // ComboBox
      // 
      this.ComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ComboBox.FormattingEnabled = true;
      this.ComboBox.Items.AddRange(new object[] {
            "Thumb",
            "List"});
      this.ComboBox.Location = new System.Drawing.Point(13, 385);
      this.ComboBox.Name = "ComboBox";
      this.ComboBox.Size = new System.Drawing.Size(41, 21);
      this.ComboBox.TabIndex = 4;
      this.ComboBox.SelectedIndex = 0;
      this.DisplayModeToolTip.SetToolTip(this.ComboBox, "Display Mode: List, Icons");
      this.ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ComboBox_DrawItem);
      this.ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.BeamButton);
      this.panel1.Controls.Add(this.ColumnButton);
      this.panel1.Controls.Add(this.WallButton);
      this.panel1.Location = new System.Drawing.Point(0, -2);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(315, 50);
      // 
      // BeamButton
      // 
      this.BeamButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.BeamButton.AutoSize = true;
      this.BeamButton.Image = Resources.Resources.Beam;
      this.BeamButton.Location = new System.Drawing.Point(82, 11);
      this.BeamButton.Name = "BeamButton";
      this.BeamButton.Size = new System.Drawing.Size(30, 30);
      this.BeamButton.TabIndex = 3;
      this.BeamButton.Checked = true;
      this.BeamToolTip.SetToolTip(this.BeamButton, "Show profiles available for Beam elements");
      this.BeamButton.UseVisualStyleBackColor = true;
      this.BeamButton.CheckedChanged += new System.EventHandler(this.BeamChanged);
      // 
      // ColumnButton
      // 
      this.ColumnButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.ColumnButton.AutoSize = true;
      this.ColumnButton.Image = Resources.Resources.Column;
      this.ColumnButton.Location = new System.Drawing.Point(46, 11);
      this.ColumnButton.Name = "ColumnButton";
      this.ColumnButton.Size = new System.Drawing.Size(30, 30);
      this.ColumnButton.TabIndex = 2;
      this.ColumnButton.Checked = true;
      this.ColumnToolTip.SetToolTip(this.ColumnButton, "Show profiles available for Column elements");
      this.ColumnButton.UseVisualStyleBackColor = true;
      this.ColumnButton.CheckedChanged += new System.EventHandler(this.ColumnChanged);
      // 
      // WallButton
      // 
      this.WallButton.Appearance = System.Windows.Forms.Appearance.Button;
      this.WallButton.AutoSize = true;
      this.WallButton.Image = Resources.Resources.Wall;
      this.WallButton.Location = new System.Drawing.Point(10, 11);
      this.WallButton.Name = "WallButton";
      this.WallButton.Size = new System.Drawing.Size(30, 30);
      this.WallButton.TabIndex = 1;
      this.WallButton.Checked = true;
      this.WallToolTip.SetToolTip(this.WallButton, "Show profiles available for Wall elements");
      this.WallButton.UseVisualStyleBackColor = true;
      this.WallButton.CheckedChanged += new System.EventHandler(this.WallChanged);
      // 
      // ACProfileSelector
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(315, 415);
      this.ControlBox = false;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.ComboBox);
      this.Controls.Add(this.SelectButton);
      this.Controls.Add(this.ExitButton);
      this.Controls.Add(this.SplitContainer);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MinimumSize = new System.Drawing.Size(315, 415);
      this.Name = "ACProfileSelector";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = false;
      this.Load += new System.EventHandler(this.OnLoad);
      this.Deactivate += new System.EventHandler(this.OnDeactivate);
      this.SplitContainer.Panel1.ResumeLayout(false);
      this.SplitContainer.Panel1.PerformLayout();
      this.SplitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).EndInit();
      this.SplitContainer.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.IsCorePictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BeamPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ColumnPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.WallPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ProfilePictureBox)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
