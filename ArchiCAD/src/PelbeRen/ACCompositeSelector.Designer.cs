#region of "Imports"

using System;

#endregion of "Imports"

namespace PelbeRen
{
    partial class ACCompositeSelector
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
            components = new System.ComponentModel.Container();
            SplitContainer = new System.Windows.Forms.SplitContainer();
            SizePicture = new System.Windows.Forms.PictureBox();
            ShellPictureBox = new System.Windows.Forms.PictureBox();
            IsCorePictureBox = new System.Windows.Forms.PictureBox();
            RoofPictureBox = new System.Windows.Forms.PictureBox();
            SlabPictureBox = new System.Windows.Forms.PictureBox();
            WallPictureBox = new System.Windows.Forms.PictureBox();
            CompositeImagePictureBox = new System.Windows.Forms.PictureBox();
            SizeLabel = new System.Windows.Forms.Label();
            NameLabel = new System.Windows.Forms.Label();
            listView1 = new System.Windows.Forms.ListView();
            Names = new System.Windows.Forms.ColumnHeader();
            Wall = new System.Windows.Forms.ColumnHeader();
            Slab = new System.Windows.Forms.ColumnHeader();
            Roof = new System.Windows.Forms.ColumnHeader();
            Shell = new System.Windows.Forms.ColumnHeader();
            ExitButton = new System.Windows.Forms.Button();
            SelectButton = new System.Windows.Forms.Button();
            ComboBox = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            ShellButton = new System.Windows.Forms.CheckBox();
            RoofButton = new System.Windows.Forms.CheckBox();
            SlabButton = new System.Windows.Forms.CheckBox();
            WallButton = new System.Windows.Forms.CheckBox();
            WallToolTip = new System.Windows.Forms.ToolTip(components);
            SlabToolTip = new System.Windows.Forms.ToolTip(components);
            RoofToolTip = new System.Windows.Forms.ToolTip(components);
            ShellToolTip = new System.Windows.Forms.ToolTip(components);
            DisplayModeToolTip = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(SplitContainer)).BeginInit();
            SplitContainer.Panel1.SuspendLayout();
            SplitContainer.Panel2.SuspendLayout();
            SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SizePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ShellPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(IsCorePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(RoofPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SlabPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(WallPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CompositeImagePictureBox)).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // SplitContainer
            // 
            SplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            SplitContainer.Location = new System.Drawing.Point(0, 45);
            SplitContainer.Name = "SplitContainer";
            SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer.Panel1
            // 
            SplitContainer.Panel1.BackColor = System.Drawing.Color.White;
            SplitContainer.Panel1.Controls.Add(SizePicture);
            SplitContainer.Panel1.Controls.Add(ShellPictureBox);
            SplitContainer.Panel1.Controls.Add(IsCorePictureBox);
            SplitContainer.Panel1.Controls.Add(RoofPictureBox);
            SplitContainer.Panel1.Controls.Add(SlabPictureBox);
            SplitContainer.Panel1.Controls.Add(WallPictureBox);
            SplitContainer.Panel1.Controls.Add(CompositeImagePictureBox);
            SplitContainer.Panel1.Controls.Add(SizeLabel);
            SplitContainer.Panel1.Controls.Add(NameLabel);
            // 
            // SplitContainer.Panel2
            // 
            SplitContainer.Panel2.Controls.Add(listView1);
            SplitContainer.Size = new System.Drawing.Size(315, 330);
            SplitContainer.SplitterDistance = 87;
            SplitContainer.IsSplitterFixed = true;
            SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            SplitContainer.TabIndex = 7;
            SplitContainer.TabStop = false;
            // 
            // SizePicture
            // 
            SizePicture.Location = new System.Drawing.Point(106, 22);
            SizePicture.Name = "SizePicture";
            SizePicture.Size = new System.Drawing.Size(16, 12);
            SizePicture.TabIndex = 8;
            SizePicture.TabStop = false;
            SizePicture.Image = PelbeRen.Resources.Resources.Size_Icon;
            SizePicture.Visible = false;
            // 
            // ShellPictureBox
            // 
            ShellPictureBox.Location = new System.Drawing.Point(172, 38);
            ShellPictureBox.Name = "ShellPictureBox";
            ShellPictureBox.Size = new System.Drawing.Size(16, 16);
            ShellPictureBox.TabIndex = 7;
            ShellPictureBox.TabStop = false;
            ShellPictureBox.Image = PelbeRen.Resources.Resources.Favorites_ContextMenu_Shell;
            ShellPictureBox.Visible = false;
            // 
            // IsCorePictureBox
            // 
            IsCorePictureBox.Location = new System.Drawing.Point(106, 60);
            IsCorePictureBox.Name = "IsCorePictureBox";
            IsCorePictureBox.Size = new System.Drawing.Size(16, 16);
            IsCorePictureBox.TabIndex = 4;
            IsCorePictureBox.TabStop = false;
            // 
            // RoofPictureBox
            // 
            RoofPictureBox.Location = new System.Drawing.Point(150, 38);
            RoofPictureBox.Name = "RoofPictureBox";
            RoofPictureBox.Size = new System.Drawing.Size(16, 16);
            RoofPictureBox.TabIndex = 4;
            RoofPictureBox.TabStop = false;
            RoofPictureBox.Image = PelbeRen.Resources.Resources.Favorites_ContextMenu_Roof;
            RoofPictureBox.Visible = false;
            // 
            // SlabPictureBox
            // 
            SlabPictureBox.Location = new System.Drawing.Point(128, 38);
            SlabPictureBox.Name = "SlabPictureBox";
            SlabPictureBox.Size = new System.Drawing.Size(16, 16);
            SlabPictureBox.TabIndex = 4;
            SlabPictureBox.TabStop = false;
            SlabPictureBox.Image = PelbeRen.Resources.Resources.Favorites_ContextMenu_Slab;
            SlabPictureBox.Visible = false;
            // 
            // WallPictureBox
            // 
            WallPictureBox.Location = new System.Drawing.Point(106, 38);
            WallPictureBox.Name = "WallPictureBox";
            WallPictureBox.Size = new System.Drawing.Size(16, 16);
            WallPictureBox.TabIndex = 4;
            WallPictureBox.TabStop = false;
            WallPictureBox.Image = PelbeRen.Resources.Resources.Favorites_ContextMenu_Wall;
            WallPictureBox.Visible = false;
            // 
            // CompositeImagePictureBox
            // 
            CompositeImagePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CompositeImagePictureBox.Location = new System.Drawing.Point(13, 3);
            CompositeImagePictureBox.Name = "CompositeImagePictureBox";
            CompositeImagePictureBox.Size = new System.Drawing.Size(83, 83);
            CompositeImagePictureBox.TabIndex = 4;
            CompositeImagePictureBox.TabStop = false;
            // 
            // SizeLabel
            // 
            SizeLabel.AutoSize = true;
            SizeLabel.Location = new System.Drawing.Point(125, 21);
            SizeLabel.Name = "SizeLabel";
            SizeLabel.Size = new System.Drawing.Size(49, 13);
            SizeLabel.TabIndex = 5;
            SizeLabel.Text = " ";
            // 
            // NameLabel
            // 
            NameLabel.AutoSize = false;
            NameLabel.AutoEllipsis = true;
            NameLabel.Location = new System.Drawing.Point(103, 9);
            NameLabel.Name = "NameLabel";
            NameLabel.Size = new System.Drawing.Size(200, 13);
            NameLabel.TabIndex = 6;
            NameLabel.Text = " ";
            //
            // listView1
            //
            listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { Names, Wall, Slab, Roof, Shell });
            listView1.FullRowSelect = true;
            listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listView1.Location = new System.Drawing.Point(0, 3);
            listView1.Name = "listView1";
            listView1.OwnerDraw = true;
            listView1.HideSelection = false;
            listView1.Size = new System.Drawing.Size(315, 233);
            listView1.TabIndex = 0;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(listView1_DrawItem);
            listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(listView1_DrawSubItem);
            listView1.SelectedIndexChanged += new System.EventHandler(listView1_SelectedIndexChanged);
            listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnMouseDoubleClick);
            listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(OnMouseMove);
            listView1.MouseLeave += new System.EventHandler(OnMouseLeave);
            // 
            // Names
            // 
            Names.Text = "";
            Names.Width = 215;
            // 
            // Wall
            // 
            Wall.Text = "";
            Wall.Width = 20;
            // 
            // Slab
            // 
            Slab.Text = "";
            Slab.Width = 20;
            // 
            // Roof
            // 
            Roof.Text = "";
            Roof.Width = 20;
            // 
            // Shell
            // 
            Shell.Text = "";
            Shell.Width = 20;
            // 
            // ExitButton
            // 
            ExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ExitButton.Location = new System.Drawing.Point(150, 385);
            ExitButton.Name = "ExitButton";
            ExitButton.Size = new System.Drawing.Size(75, 23);
            ExitButton.TabIndex = 5;
            ExitButton.Text = PelbeRen.Resources.Resources.AC_Cancel_Button;
            ExitButton.UseVisualStyleBackColor = true;
            ExitButton.Click += new System.EventHandler(OnCancelButtonClick);
            // 
            // SelectButton
            // 
            SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            SelectButton.Enabled = false;
            SelectButton.Location = new System.Drawing.Point(230, 385);
            SelectButton.Name = "SelectButton";
            SelectButton.Size = new System.Drawing.Size(75, 23);
            SelectButton.TabIndex = 6;
            SelectButton.Text = PelbeRen.Resources.Resources.AC_Select_Button;
            SelectButton.UseVisualStyleBackColor = true;
            SelectButton.Click += new System.EventHandler(OnSelectButtonClick);
            // 
            // ComboBox
            // 
            ComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComboBox.FormattingEnabled = true;
            ComboBox.Items.AddRange(new object[] { "Thumb", "List" });
            ComboBox.Location = new System.Drawing.Point(13, 385);
            ComboBox.Name = "ComboBox";
            ComboBox.Size = new System.Drawing.Size(41, 21);
            ComboBox.TabIndex = 4;
            ComboBox.SelectedIndex = 0;
            DisplayModeToolTip.SetToolTip(ComboBox, PelbeRen.Resources.Resources.ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons);
            ComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(ComboBox_DrawItem);
            ComboBox.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
            // 
            // panel1
            // 
            panel1.Controls.Add(ShellButton);
            panel1.Controls.Add(RoofButton);
            panel1.Controls.Add(SlabButton);
            panel1.Controls.Add(WallButton);
            panel1.Location = new System.Drawing.Point(0, -2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(315, 50);
            // 
            // ShellButton
            // 
            ShellButton.Appearance = System.Windows.Forms.Appearance.Button;
            ShellButton.Checked = true;
            ShellButton.CheckState = System.Windows.Forms.CheckState.Checked;
            ShellButton.Image = PelbeRen.Resources.Resources.RuledSmall;
            ShellButton.Location = new System.Drawing.Point(118, 11);
            ShellButton.Name = "ShellButton";
            ShellButton.Size = new System.Drawing.Size(33, 30);
            ShellButton.TabIndex = 4;
            ShellToolTip.SetToolTip(ShellButton, PelbeRen.Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Shell_elements);
            ShellButton.UseVisualStyleBackColor = true;
            ShellButton.CheckedChanged += new System.EventHandler(ShellChanged);
            // 
            // RoofButton
            // 
            RoofButton.Appearance = System.Windows.Forms.Appearance.Button;
            RoofButton.Checked = true;
            RoofButton.CheckState = System.Windows.Forms.CheckState.Checked;
            RoofButton.Image = PelbeRen.Resources.Resources.PolyRoof;
            RoofButton.Location = new System.Drawing.Point(82, 11);
            RoofButton.Name = "RoofButton";
            RoofButton.Size = new System.Drawing.Size(33, 30);
            RoofButton.TabIndex = 3;
            RoofToolTip.SetToolTip(RoofButton, PelbeRen.Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Roof_elements);
            RoofButton.UseVisualStyleBackColor = true;
            RoofButton.CheckedChanged += new System.EventHandler(RoofChanged);
            // 
            // SlabButton
            // 
            SlabButton.Appearance = System.Windows.Forms.Appearance.Button;
            SlabButton.Checked = true;
            SlabButton.CheckState = System.Windows.Forms.CheckState.Checked;
            SlabButton.Image = PelbeRen.Resources.Resources.Slab;
            SlabButton.Location = new System.Drawing.Point(46, 11);
            SlabButton.Name = "SlabButton";
            SlabButton.Size = new System.Drawing.Size(33, 30);
            SlabButton.TabIndex = 2;
            SlabToolTip.SetToolTip(SlabButton, PelbeRen.Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Slab_elements);
            SlabButton.UseVisualStyleBackColor = true;
            SlabButton.CheckedChanged += new System.EventHandler(SlabChanged);
            // 
            // WallButton
            // 
            WallButton.Appearance = System.Windows.Forms.Appearance.Button;
            WallButton.Checked = true;
            WallButton.CheckState = System.Windows.Forms.CheckState.Checked;
            WallButton.Image = PelbeRen.Resources.Resources.Wall;
            WallButton.Location = new System.Drawing.Point(10, 11);
            WallButton.Name = "WallButton";
            WallButton.Size = new System.Drawing.Size(33, 30);
            WallButton.TabIndex = 1;
            WallToolTip.SetToolTip(WallButton, PelbeRen.Resources.Resources.ACCompositeSelector_InitializeComponent_Show_composites_available_for_Wall_elements);
            WallButton.UseVisualStyleBackColor = true;
            WallButton.CheckedChanged += new System.EventHandler(WallChanged);
            // 
            // ACCompositeSelector
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(315, 415);
            ControlBox = false;
            Controls.Add(panel1);
            Controls.Add(ComboBox);
            Controls.Add(SelectButton);
            Controls.Add(ExitButton);
            Controls.Add(SplitContainer);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MinimumSize = new System.Drawing.Size(315, 415);
            Name = "ACCompositeSelector";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = false;
            Load += new System.EventHandler(OnLoad);
            Deactivate += new System.EventHandler(OnDeactivate);
            SplitContainer.Panel1.ResumeLayout(false);
            SplitContainer.Panel1.PerformLayout();
            SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(SplitContainer)).EndInit();
            SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(SizePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ShellPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(IsCorePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(RoofPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SlabPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(WallPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(CompositeImagePictureBox)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer SplitContainer;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.ComboBox ComboBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox WallButton;
        private System.Windows.Forms.CheckBox SlabButton;
        private System.Windows.Forms.CheckBox RoofButton;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.PictureBox CompositeImagePictureBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.PictureBox IsCorePictureBox;
        private System.Windows.Forms.PictureBox RoofPictureBox;
        private System.Windows.Forms.PictureBox SlabPictureBox;
        private System.Windows.Forms.PictureBox WallPictureBox;
        private System.Windows.Forms.ColumnHeader Names;
        private System.Windows.Forms.ColumnHeader Wall;
        private System.Windows.Forms.ColumnHeader Slab;
        private System.Windows.Forms.ColumnHeader Roof;
        private System.Windows.Forms.ToolTip WallToolTip;
        private System.Windows.Forms.ToolTip SlabToolTip;
        private System.Windows.Forms.ToolTip RoofToolTip;
        private System.Windows.Forms.PictureBox ShellPictureBox;
        private System.Windows.Forms.CheckBox ShellButton;
        private System.Windows.Forms.ColumnHeader Shell;
        private System.Windows.Forms.PictureBox SizePicture;
        private System.Windows.Forms.ToolTip ShellToolTip;
        private System.Windows.Forms.ToolTip DisplayModeToolTip;
    }
}
