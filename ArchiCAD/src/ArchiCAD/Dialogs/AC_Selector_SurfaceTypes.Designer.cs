using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Resources;

namespace ArchiCAD.Dialogs
{
	partial class AC_Selector_SurfaceTypes
	{
		private IContainer components	= null;
		private SplitContainer mVerticalSplitter;
		private PictureBox mSurfaceTypesPictureBox;
		private ListView mSurfaceTypesListView;
		private ColumnHeader mSurfaceTypeCheck;
		private Button mCloseButton;
		private Button mCancelButton;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			mVerticalSplitter			= new SplitContainer();
			mSurfaceTypesPictureBox		= new PictureBox();
			mSurfaceTypesListView		= new ListView();
			mSurfaceTypeCheck			= new ColumnHeader();
			mCloseButton				= new Button();
			mCancelButton				= new Button();

			((ISupportInitialize)mVerticalSplitter).BeginInit();
			
			mVerticalSplitter.Panel1.SuspendLayout();
			mVerticalSplitter.Panel2.SuspendLayout();
			mVerticalSplitter.SuspendLayout();
			
			SuspendLayout();
						
			mVerticalSplitter.Anchor		= ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			mVerticalSplitter.Location		= new Point(2, 2);
			mVerticalSplitter.Name			= "splitContainer1";
			mVerticalSplitter.IsSplitterFixed = true;
			mVerticalSplitter.Panel1.Controls.Add(mSurfaceTypesPictureBox);
			mVerticalSplitter.Panel1MinSize = 466;
			mVerticalSplitter.Panel2.Controls.Add(mSurfaceTypesListView);
			mVerticalSplitter.Panel2MinSize = 200;
			mVerticalSplitter.Size			= new Size(676, 312);
			mVerticalSplitter.SplitterDistance = 466;
			mVerticalSplitter.Visible		= true;

			mSurfaceTypesListView.Anchor	= ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
			mSurfaceTypesListView.CheckBoxes = true;
			mSurfaceTypesListView.Columns.AddRange(new ColumnHeader[] {
				mSurfaceTypeCheck,
	            });
			mSurfaceTypesListView.BorderStyle = BorderStyle.None;
			mSurfaceTypesListView.FullRowSelect = true;
			mSurfaceTypesListView.HideSelection = false;
			mSurfaceTypesListView.Location	= new Point(0, 0);
			mSurfaceTypesListView.MultiSelect = false;
			mSurfaceTypesListView.OwnerDraw	= false;
			mSurfaceTypesListView.Name		= "mSurfaceTypesListView";
			mSurfaceTypesListView.Size		= new Size(200, 312);
			mSurfaceTypesListView.TabIndex	= 2;
			mSurfaceTypesListView.UseCompatibleStateImageBehavior = false;
			mSurfaceTypesListView.View		= System.Windows.Forms.View.Details;
			mSurfaceTypesListView.ItemCheck += SurfaceTypesListView_ItemCheck;
						
			mSurfaceTypeCheck.Text			= Resources.Resources.ACLibPartSelector_InitializeComponent_Name;
			mSurfaceTypeCheck.Width = mSurfaceTypesListView.Width;
			
			mCloseButton.Anchor				= AnchorStyles.Bottom | AnchorStyles.Right;
			mCloseButton.DialogResult		= DialogResult.OK;
			mCloseButton.Location			= new Point(590, 324);
			mCloseButton.Name				= "mCloseButton";
			mCloseButton.Size				= new Size(75, 23);
			mCloseButton.TabIndex			= 1;
			mCloseButton.Text				= Resources.Resources.AC_Select_Button;
			mCloseButton.UseVisualStyleBackColor = true;
			mCloseButton.Enabled			= true;
			mCloseButton.DialogResult		= DialogResult.OK;

			mCancelButton.Anchor			= AnchorStyles.Bottom | AnchorStyles.Right;
			mCancelButton.DialogResult		= DialogResult.Cancel;
			mCancelButton.Location			= new Point(500, 324);
			mCancelButton.Name				= "mCancelButton";
			mCancelButton.Size				= new Size(75, 23);
			mCancelButton.TabIndex			= 2;
			mCancelButton.Text				= Resources.Resources.AC_Cancel_Button;
			mCancelButton.UseVisualStyleBackColor = true;
			mCancelButton.DialogResult		= DialogResult.Cancel;
			
			mSurfaceTypesPictureBox.Anchor			= AnchorStyles.Bottom | AnchorStyles.Left;
			mSurfaceTypesPictureBox.Image			= new Bitmap(466, 312);
			mSurfaceTypesPictureBox.Location		= new Point(0, 0);
			mSurfaceTypesPictureBox.Name			= "infoPictureBox";
			mSurfaceTypesPictureBox.Size			= new Size(466, 312);
			mSurfaceTypesPictureBox.SizeMode		= PictureBoxSizeMode.Normal;
			mSurfaceTypesPictureBox.BackColor		= System.Drawing.Color.White;
			mSurfaceTypesPictureBox.Visible			= true;
			
			AutoScaleDimensions	= new SizeF(6F, 13F);
			AutoScaleMode		= AutoScaleMode.Font;
			ClientSize			= new Size(675, 352);
			AcceptButton		= mCloseButton;
			CancelButton		= mCancelButton;
			Controls.Add(mCancelButton);
			Controls.Add(mCloseButton);
			Controls.Add(mVerticalSplitter);
			FormBorderStyle		= FormBorderStyle.FixedToolWindow;
			Name				= "ACLibPartSelector";
			ShowIcon			= false;
			ShowInTaskbar		= false;
			TopMost				= true;
			
			Load				+= OnLoad;
			
			mVerticalSplitter.Panel1.ResumeLayout(false);
			mVerticalSplitter.Panel2.ResumeLayout(false);
			mVerticalSplitter.Panel2.PerformLayout();
			
			((ISupportInitialize)mVerticalSplitter).EndInit();
			mVerticalSplitter.ResumeLayout(false);
			
			ResumeLayout(false);
		}
	}
}
