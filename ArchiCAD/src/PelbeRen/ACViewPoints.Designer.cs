using PelbeRen.Resources;

namespace PelbeRen
{
  partial class ACViewPoints
  {
    /// <summary> Required designer variable. </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TreeView NavigatorTreeView;
    private System.Windows.Forms.Button SelectButton;
    private System.Windows.Forms.Button Cancelbutton;

    /// <summary> Clean up any resources being used. </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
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
      this.NavigatorTreeView = new System.Windows.Forms.TreeView();
      this.SelectButton = new System.Windows.Forms.Button();
      this.Cancelbutton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // NavigatorTreeView
      // 
      this.NavigatorTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.NavigatorTreeView.Dock = System.Windows.Forms.DockStyle.Top;
      this.NavigatorTreeView.Location = new System.Drawing.Point(0, 0);
      this.NavigatorTreeView.Name = "NavigatorTreeView";
      this.NavigatorTreeView.Size = new System.Drawing.Size(279, 360);
      this.NavigatorTreeView.TabIndex = 0;
      this.NavigatorTreeView.HideSelection = false;
      this.NavigatorTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.NavigatorTreeView_AfterSelect);
      this.NavigatorTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
      // 
      // SelectButton
      // 
      this.SelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.SelectButton.Enabled = false;
      this.SelectButton.Location = new System.Drawing.Point(90, 370);
      this.SelectButton.Name = "SelectButton";
      this.SelectButton.Size = new System.Drawing.Size(75, 23);
      this.SelectButton.TabIndex = 2;
      this.SelectButton.Text = global::PelbeRen.Resources.Resources.AC_Select_Button;
      this.SelectButton.UseVisualStyleBackColor = true;
      this.SelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
      // 
      // Cancelbutton
      // 
      this.Cancelbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Cancelbutton.Location = new System.Drawing.Point(10, 370);
      this.Cancelbutton.Name = "Cancelbutton";
      this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
      this.Cancelbutton.TabIndex = 1;
      this.Cancelbutton.Text = global::PelbeRen.Resources.Resources.AC_Cancel_Button;
      this.Cancelbutton.UseVisualStyleBackColor = true;
      this.Cancelbutton.Click += new System.EventHandler(this.OnCancelButtonClick);
      // 
      // ACViewPoints
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(175, 400);
      this.CancelButton = this.Cancelbutton;
      this.Controls.Add(this.Cancelbutton);
      this.Controls.Add(this.SelectButton);
      this.Controls.Add(this.NavigatorTreeView);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.ControlBox = false;
      this.Text = string.Empty;
      this.Name = "ACViewPoints";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.Load += new System.EventHandler(this.OnLoad);
      this.Deactivate += new System.EventHandler(this.OnDeactivate);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
