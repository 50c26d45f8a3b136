/*
 * Builds a warning dialog that lists the input names whose connections a change will drop. It
 * offers Continue and Cancel buttons, which close it with OK or Cancel. The constructor first
 * builds the designer layout. It then stacks one label per name under the message text and grows
 * the window by the same amount, so the bottom-right anchored buttons move down below the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Text;
using Vector2d = Rhino.Geometry.Point2d;
using ThirdPartyWrappers;
using System.Windows;

namespace PelbeRen
{
    public class ACComponentConnectionBreaker : Form
    {
        /// <summary>
        /// Row height of each name label. Label i sits at mText1's bottom plus 5 plus i * 18, so
        /// with the text at Y 16 and height 40 the first two labels land at 61 and 79.
        /// </summary>
        private const int mVariableHeight = 18;
        
        public ACComponentConnectionBreaker(string nameValue, List<string> names)
        {
            InitializeComponent();

            this.mPictureBox.Image = System.Drawing.SystemIcons.Exclamation.ToBitmap();

            for (int i = 0; i < names.Count; i++)
            {
                this.Controls.Add(new Label() { Text = "- " + names[i], Size = new System.Drawing.Size(150, mVariableHeight), Location = new System.Drawing.Point(mText1.Location.X, mText1.Location.Y + mText1.Height + 5 + i * mVariableHeight) });
            }

            // PROPERTYSETTINGS gets its own message; any other value replaces the NAMETEMPLATE
            // placeholder in the default text.
            if (nameValue.Equals("PROPERTYSETTINGS"))
            {
                mText1.Text = Resources.Resources.AC_PropertySettingsComponent_Warning_ConnectionBreaker;
            }
            else
            {
                this.mText1.Text = this.mText1.Text.Replace("NAMETEMPLATE", nameValue);
            }
            
            // Three names add 54 pixels, and the Bottom|Right anchored buttons follow the lower
            // edge.
            this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + names.Count * mVariableHeight);           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mOkButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mText1 = new System.Windows.Forms.TextBox();
            this.mPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mOkButton
            // 
            this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOkButton.AutoSize = true;
            this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mOkButton.Location = new System.Drawing.Point(178, 88);
            this.mOkButton.Name = "mOkButton";
            this.mOkButton.Size = new System.Drawing.Size(100, 23);
            this.mOkButton.TabIndex = 0;
            this.mOkButton.Text = PelbeRen.Resources.Resources.ACComponentConnectionBreaker_InitializeComponent_Continue;
            this.mOkButton.UseVisualStyleBackColor = true;
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(284, 88);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(77, 23);
            this.mCancelButton.TabIndex = 1;
            this.mCancelButton.Text = PelbeRen.Resources.Resources.AC_Cancel_Button;
            this.mCancelButton.UseVisualStyleBackColor = true;
            // 
            // mText1
            //
            this.mText1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mText1.Location = new System.Drawing.Point(76, 16);
            this.mText1.Multiline = true;
            this.mText1.Name = "mText1";
            this.mText1.ReadOnly = true;
            this.mText1.Size = new System.Drawing.Size(285, 40);
            this.mText1.TabIndex = 2;
            this.mText1.Text = PelbeRen.Resources.Resources.ACComponentConnectionBreaker_InitializeComponent_As_the_result_of_changing_the_NAMETEMPLATE__any_nodes_connected_to_the_following_input_parameters_will_be_disconnected_;
            // 
            // mPictureBox
            // 
            this.mPictureBox.Location = new System.Drawing.Point(21, 16);
            this.mPictureBox.Name = "mPictureBox";
            this.mPictureBox.Size = new System.Drawing.Size(40, 40);
            this.mPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mPictureBox.TabIndex = 4;
            this.mPictureBox.TabStop = false;
            // 
            // ACComponentConnectionBreaker
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(368, 116);
            this.Controls.Add(this.mPictureBox);
            this.Controls.Add(this.mText1);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ACComponentConnectionBreaker";
            this.ShowIcon = false;
            this.Text = PelbeRen.Resources.Resources.ACComponentConnectionBreaker_InitializeComponent_Break_Connections;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Private Member Variables

        private IContainer components;
        private Button mOkButton;
        private Button mCancelButton;
        private TextBox mText1;
        private PictureBox mPictureBox;
        #endregion

    }
}
