using System.ComponentModel;

namespace ArchiCAD.Dialogs
{
	using System.Windows.Forms;
	using Resources;
	using System.Drawing;

	public partial class ClassificationItemSelector
	{
		private IContainer components;
		private PictureBox mPropertySearchPictureBox;
		private TextBox mSearchTextBox;
		private Button mSelectButton;
		private ColumnHeader mName;
		private TreeView mTreeView;
		/// <summary>
		/// Shares the tree view's bounds; the search text decides which of the two is visible.
		/// </summary>
		private ListView mListView;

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
			this.mPropertySearchPictureBox = new System.Windows.Forms.PictureBox();
			this.mSearchTextBox = new System.Windows.Forms.TextBox();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mTreeView = new System.Windows.Forms.TreeView();
			this.mListView = new System.Windows.Forms.ListView();
			this.mName = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mPropertySearchPictureBox
			// 
			this.mPropertySearchPictureBox.Location = new System.Drawing.Point(5, 3);
			this.mPropertySearchPictureBox.Name = "mPropertySearchPictureBox";
			this.mPropertySearchPictureBox.Size = new System.Drawing.Size(20, 20);
			this.mPropertySearchPictureBox.Image = ImageResources.PropertyDialog_Search;
			this.mPropertySearchPictureBox.TabIndex = 4;
			this.mPropertySearchPictureBox.TabStop = false;
			// 
			// mSearchTextBox
			// 
			this.mSearchTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.mSearchTextBox.Location = new System.Drawing.Point(30, 3);
			this.mSearchTextBox.Name = "mSeachTextBox";
			this.mSearchTextBox.Size = new System.Drawing.Size(215, 20);
			this.mSearchTextBox.TabIndex = 1;
			this.mSearchTextBox.TextChanged += new System.EventHandler(this.ClassificationsSearchBox_TextChanged);
			// 
			// mSelectButton
			// 
			this.mSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Enabled = false;
			this.mSelectButton.Location = new System.Drawing.Point(170, 372);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Text = Resources.AC_Select_Button;
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 2;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
			// 
			// mTreeView
			// 
			this.mTreeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.mTreeView.Location = new System.Drawing.Point(5, 28);
			this.mTreeView.Name = "mTreeView";
			this.mTreeView.Size = new System.Drawing.Size(240, 339);
			this.mTreeView.TabIndex = 0;
			this.mTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			this.mTreeView.HideSelection = false;
			this.mTreeView.FullRowSelect = true;
			// 
			// listBox1
			// 
			this.mListView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.mListView.Columns.Add(mName);
			this.mListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.mListView.View = System.Windows.Forms.View.Details;
			this.mListView.Location = new System.Drawing.Point(5, 28);
			this.mListView.Name = "listBox1";
			this.mListView.Size = new System.Drawing.Size(240, 339);
			this.mListView.TabIndex = 0;
			this.mListView.Visible = false;
			this.mListView.MultiSelect = false;
			this.mListView.HideSelection = false;
			this.mListView.FullRowSelect = true;
			this.mListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.mListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ClassificationListView_SelectedIndexChanged);
			//
			// mName
			//
			this.mName.Text = Resources.AC_PropertySelector_ListView_Column_Name;
			this.mName.Width = 240 - 12;
			// 
			// ClassificationSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 400);
			this.Controls.Add(this.mListView);
			this.Controls.Add(this.mTreeView);
			this.Controls.Add(this.mPropertySearchPictureBox);
			this.Controls.Add(this.mSearchTextBox);
			this.Controls.Add(this.mSelectButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ClassificationSelector";
			this.RightToLeft = RightToLeft.No;
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
