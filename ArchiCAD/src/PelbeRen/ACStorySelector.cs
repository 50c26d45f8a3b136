/*
 * Shows a popup list of stories with floor number, name and elevation, and allows several to be
 * chosen. The constructor copies the initial choice, builds the controls and preselects rows whose
 * UiId matches. mSelected mirrors the rows selected in the list and is exposed through Selected.
 * The form closes with OK from the select button, or from a double click or focus loss while
 * something is selected, and with Cancel otherwise. On load it opens at the cursor, shifted to
 * stay inside the screen's working area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.Resources;
using GrassHopperConnection;

namespace PelbeRen
{
	public class ACStorySelector : Form
	{
		public List<NavigatorItemManaged> Selected { get => mSelected; set => mSelected = value; }
		protected List<NavigatorItemManaged> mSelected = new List<NavigatorItemManaged>();
		private readonly List<NavigatorItemManaged> mListItems;
		private System.ComponentModel.IContainer components;
		private ListView StoriesListView;
		private Button SelectButton;
		private Button Cancelbutton;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;

		/// <summary>
		/// Copying into a fresh list means later clears never empty the caller's list.
		/// </summary>
		public ACStorySelector(List<NavigatorItemManaged> items, List<NavigatorItemManaged> selected = null)
		{
			mListItems = items;
			mSelected = new List<NavigatorItemManaged>();
			if (selected != null) mSelected.AddRange(selected);

			InitializeComponent();
			PopulateListView();
		}

		#region UI
		private void PopulateListView()
		{
			var i = 0;
			var selected = false;
			foreach (var item in mListItems.OfType<NavigatorItemManaged>())
			{				
				var resultingChLvwItems = new ListViewItem(item.FloorNumber.ToString(), i++)
				{
					Tag = item
				};
				// A story with an empty name shows a resource placeholder instead.
				resultingChLvwItems.SubItems.Add(item.Name.Length > 0 ? item.Name : Resources.Resources.ACStorySelector_PopulateListView_Story);
				resultingChLvwItems.SubItems.Add(item.FloorLevel.ToString());
				StoriesListView.Items.Add(resultingChLvwItems);
				if (mSelected != null)
				{
					// Matching is by UiId, so several rows can start selected.
					foreach (var selectedAttribute in mSelected)
					{
						if (selectedAttribute.UiId == item.UiId)
						{
							resultingChLvwItems.Selected = true;
							selected = true;
							resultingChLvwItems.EnsureVisible();
						}
					}
				}
			}

			if (!selected) StoriesListView.SelectedIndices.Clear();
		}

		/// <summary>
		/// mSelected is rebuilt from every selected row on each change, in list order.
		/// </summary>
		private void StoriesListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (StoriesListView.SelectedItems.Count != 0)
			{
				SelectButton.Enabled = true;				
				mSelected.Clear();
				foreach(ListViewItem selected in StoriesListView.SelectedItems)
					mSelected.Add(selected.Tag as NavigatorItemManaged);
			}
			else
			{
				SelectButton.Enabled = false;				
				mSelected.Clear();
			}
		}

		/// <summary>
		/// All three columns have fixed widths.
		/// </summary>
		private void StoriesListView__ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			if (e.ColumnIndex == 0 || e.ColumnIndex==1 || e.ColumnIndex == 2)
			{
				e.NewWidth = StoriesListView.Columns[e.ColumnIndex].Width;
				e.Cancel = true;
			}
		}

		protected void OnSelectButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		protected void OnCancelButtonClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected void OnLoad(object sender, EventArgs e)
		{
			// For example, with a form 320 wide, the cursor at X 1800 and the working area ending
			// at 1920, 2120 overflows, so X becomes 1480 and the form opens left of the cursor.
			// Vertically the form is instead pinned to the working area's bottom.
			var mousepos = Cursor.Position;
			if (mousepos.X + Size.Width > Screen.FromControl(this).WorkingArea.Right)
				mousepos.X = mousepos.X - Size.Width;
			if (mousepos.Y + Size.Height > Screen.FromControl(this).WorkingArea.Bottom)
				mousepos.Y = Screen.FromControl(this).WorkingArea.Bottom - Size.Height;

			SetDesktopLocation(mousepos.X, mousepos.Y);
		}

		protected void OnDeactivate(object sender, EventArgs eventArgs)
		{
			// Clicking outside the form closes it, accepting whatever is selected.
			DialogResult = mSelected.Count> 0 ? DialogResult.OK : DialogResult.Cancel;
			Close();
		}

		protected void OnMouseDoubleClick(object sender, MouseEventArgs eventArgs)
		{
			// Double-clicking with no selection does nothing.
			if (mSelected.Count > 0)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.StoriesListView = new System.Windows.Forms.ListView();
			this.SelectButton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// StoriesListView
			// 
			this.StoriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3});
			this.StoriesListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.StoriesListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.StoriesListView.Location = new System.Drawing.Point(0, 0);
			this.StoriesListView.Name = "StoriesListView";
			this.StoriesListView.Size = new System.Drawing.Size(320, 360);
			this.StoriesListView.TabIndex = 0;
			this.StoriesListView.FullRowSelect = true;
			this.StoriesListView.View = System.Windows.Forms.View.Details;
			this.StoriesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.StoriesListView.UseCompatibleStateImageBehavior = false;
			this.StoriesListView.HideSelection = false;
			this.StoriesListView.SelectedIndexChanged += new System.EventHandler(this.StoriesListView_SelectedIndexChanged);
			this.StoriesListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.StoriesListView__ColumnWidthChanging);
			this.StoriesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 30;
			this.columnHeader1.Text = Resources.Resources.ACStorySelector_InitializeComponent_No_;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 230;
			this.columnHeader2.Text = Resources.Resources.ACStorySelector_InitializeComponent_Name;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 60;
			this.columnHeader3.Text = Resources.Resources.ACStorySelector_InitializeComponent_Elevation;
			// 
			// SelectButton
			// 
			this.SelectButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.SelectButton.Enabled = false;
			this.SelectButton.Location = new System.Drawing.Point(233, 368);
			this.SelectButton.Name = "OKbutton";
			this.SelectButton.Size = new System.Drawing.Size(75, 23);
			this.SelectButton.TabIndex = 2;
			this.SelectButton.Text = Resources.Resources.AC_Select_Button;
			this.SelectButton.UseVisualStyleBackColor = true;
			this.SelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.Cancelbutton.Location = new System.Drawing.Point(152, 368);
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
			this.Cancelbutton.TabIndex = 2;
			this.Cancelbutton.Text = Resources.Resources.AC_Cancel_Button;
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new System.EventHandler(this.OnCancelButtonClick);
			// 
			// ACStorySelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 400);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.StoriesListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.Name = "ACStorySelector";
			this.Text = string.Empty;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.ResumeLayout(false);
		}
	}
}
