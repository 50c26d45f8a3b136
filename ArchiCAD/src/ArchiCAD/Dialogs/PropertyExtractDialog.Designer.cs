using System.ComponentModel;
namespace ArchiCAD.Dialogs
{
	using System.Windows.Forms;
	using Resources;
	using System.Drawing;

	public partial class PropertyExtractDialog
	{
		private IContainer components;

		private Label mSearchPropertyLabel;

		private PictureBox mPropertySearchPictureBox;

		private TextBox mSearchTextBox;

		private ListView mPropertyListView;

		/// <summary>
		/// It is also the AcceptButton, so Enter closes the dialog with OK and the current checks.
		/// </summary>
		private Button mSelectButton;

		private Button mCancelButton;

		private ColumnHeader mName;

		private ColumnHeader mType;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mSearchPropertyLabel = new System.Windows.Forms.Label();
			this.mPropertySearchPictureBox = new System.Windows.Forms.PictureBox();
			this.mSearchTextBox = new System.Windows.Forms.TextBox();
			this.mPropertyListView = new System.Windows.Forms.ListView();
			this.mName = new System.Windows.Forms.ColumnHeader();
			this.mType = new System.Windows.Forms.ColumnHeader();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mSearchPropertyLabel
			// 
			this.mSearchPropertyLabel.AutoSize = true;
			this.mSearchPropertyLabel.Location = new System.Drawing.Point(1, 3);
			this.mSearchPropertyLabel.Name = "mSearchPropertyLabel";
			this.mSearchPropertyLabel.Size = new System.Drawing.Size(91, 13);
			this.mSearchPropertyLabel.TabIndex = 1;
			this.mSearchPropertyLabel.Text = Resources.AC_PropertySelector_SearchPropertyLabel;
			// 
			// mPropertySearchPictureBox
			// 
			this.mPropertySearchPictureBox.Location = new System.Drawing.Point(4, 20);
			this.mPropertySearchPictureBox.Name = "mPropertySearchPictureBox";
			this.mPropertySearchPictureBox.Size = new System.Drawing.Size(20, 20);
			this.mPropertySearchPictureBox.Image = ImageResources.PropertyDialog_Search;
			this.mPropertySearchPictureBox.TabIndex = 4;
			this.mPropertySearchPictureBox.TabStop = false;
			// 
			// mSearchTextBox
			// 
			this.mSearchTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top
			| AnchorStyles.Left)
			| AnchorStyles.Right)
			| AnchorStyles.Left)));
			this.mSearchTextBox.Location = new System.Drawing.Point(25, 20);
			this.mSearchTextBox.Name = "mSeachTextBox";
			this.mSearchTextBox.Size = new System.Drawing.Size(320, 20);
			this.mSearchTextBox.TabIndex = 1;
			this.mSearchTextBox.TextChanged += new System.EventHandler(this.PropertiesSearchBox_TextChanged);
			this.mSearchTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.mSearchTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			// 
			// mPropertyListView
			// 
			this.mPropertyListView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.mPropertyListView.CheckBoxes = true;
			this.mPropertyListView.Columns.AddRange(new ColumnHeader[] {
			this.mName,
			this.mType});
			this.mPropertyListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mPropertyListView.Location = new System.Drawing.Point(3, 46);
			this.mPropertyListView.Name = "mPropertyListView";
			this.mPropertyListView.Size = new System.Drawing.Size(340, 318);
			this.mPropertyListView.TabIndex = 2;
			this.mPropertyListView.UseCompatibleStateImageBehavior = false;
			this.mPropertyListView.View = System.Windows.Forms.View.Details;
			this.mPropertyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.mPropertyListView.FullRowSelect = true;
			this.mPropertyListView.HideSelection = false;
			this.mPropertyListView.Resize += new System.EventHandler(this.PropertyListView_Resized);
			this.mPropertyListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.PropertyListView_ColumnWidthChanging);
			// 
			// mSelectButton
			// 
			this.mSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mSelectButton.Location = new System.Drawing.Point(267, 372);
			this.mSelectButton.Name = "SelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 4;
			this.mSelectButton.Text = Resources.AC_OK_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Enabled = true;
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mCancelButton.Location = new System.Drawing.Point(187, 372);
			this.mCancelButton.Name = "CancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 3;
			this.mCancelButton.Text = Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// mName
			// 
			this.mName.Text = ArchiCAD.Resources.Resources.AC_PropertySelector_ListView_Column_Name;
			this.mName.Width = 240;
			// 
			// mType
			// 
			this.mType.Text = ArchiCAD.Resources.Resources.AC_PropertySelector_ListView_Column_Type;
			this.mType.Width = 75;
			// 
			// ACPropertySelector
			// 
			this.AcceptButton = this.mSelectButton;
			this.CancelButton = this.mCancelButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(347, 400);
			this.MinimumSize = new System.Drawing.Size(347, 400);
			this.Controls.Add(this.mPropertySearchPictureBox);
			this.Controls.Add(this.mSearchPropertyLabel);
			this.Controls.Add(this.mSearchTextBox);
			this.Controls.Add(this.mPropertyListView);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.Name = "ACPropertySelector";
			this.RightToLeft = RightToLeft.No;
			this.ShowIcon = false;
			this.Text = ArchiCAD.Resources.Resources.AC_Extract_PropertySelector;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
