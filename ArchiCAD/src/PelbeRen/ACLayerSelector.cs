/*
 * Shows a popup list of layer attributes so the user can pick one. It is an owner-drawn details
 * view with three icon columns for the locked, hidden and wire flags, followed by the layer name
 * split at its first dot. The constructor stores the attributes and the initial choice, builds the
 * controls, attaches a ListViewColumnSorter and then fills the rows. Selection changes keep
 * mSelected pointing at the single chosen layer. Header clicks change the sorter's column and
 * direction and then re-sort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GrassHopperConnection;

namespace PelbeRen
{
	public class ACLayerSelector : AC_AttributeSelector<LayerAttributeManaged>
	{
		private readonly ListViewColumnSorter mLvwColumnSorter;
		private System.ComponentModel.IContainer components;
		private ListView LayersListView;
		private Button SelectButton;
		private Button Cancelbutton;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;

		/// <summary>
		/// InitializeComponent must run before PopulateListView, which adds rows to LayersListView.
		/// The new sorter starts with order None, so its Compare returns 0 for every pair until a
		/// header is clicked.
		/// </summary>
		public ACLayerSelector(List<ElementAttributeManaged> attributes, LayerAttributeManaged selected = null)
		{
			mAttributes = attributes;
			mSelected = selected;

			InitializeComponent();

			mLvwColumnSorter = new ListViewColumnSorter();
			LayersListView.ListViewItemSorter = mLvwColumnSorter;

			PopulateListView();
		}

		#region UI

		/// <summary>
		/// Columns 0 to 2 are painted by hand: a highlight fill when the row is selected, then one
		/// of two icons chosen by a flag of the row's Tag, drawn at the cell's top-left. Every
		/// other column falls back to default drawing. The Tag must be a LayerAttributeManaged or
		/// the cast throws.
		/// </summary>
		private void LayersListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			bool needsDefaultDraw = true;
			switch (e.ColumnIndex)
			{
				case 0:
					if (e.Item.Selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
					var ah = (LayerAttributeManaged) e.Item.Tag;
					e.Graphics.DrawImage(ah.IsLocked ? Resources.Resources.Input_Layer_Locked : Resources.Resources.Input_Layer_UnLocked, new PointF(e.Bounds.X, e.Bounds.Y));
					needsDefaultDraw = false;
					break;
				case 1:
					if (e.Item.Selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
					var ae = (LayerAttributeManaged) e.Item.Tag;
					e.Graphics.DrawImage(ae.IsHidden ? Resources.Resources.Input_Layer_Hidden : Resources.Resources.Input_Layer_Visible, new PointF(e.Bounds.X, e.Bounds.Y));
					needsDefaultDraw = false;
					break;
				case 2:
					if (e.Item.Selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
					var al = (LayerAttributeManaged) e.Item.Tag;
					e.Graphics.DrawImage(al.IsForceToWire ? Resources.Resources.Input_Layer_Wire : Resources.Resources.Input_Layer_Shaded, new PointF(e.Bounds.X, e.Bounds.Y));
					needsDefaultDraw = false;
					break;
			}
			if (needsDefaultDraw) e.DrawDefault = true;
		}

		/// <summary>
		/// In Details view DrawDefault stays false, so painting goes cell by cell through
		/// LayersListView_DrawSubItem. Other views draw normally.
		/// </summary>
		private void LayersListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (e.Item.ListView.View != System.Windows.Forms.View.Details)
				e.DrawDefault = true;
		}

		private void Layers_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>
		/// Each row carries its attribute in Tag. The item text and the first two sub-items are
		/// empty, for the three icon columns. Sub-items 3 and 4 hold the name before and from the
		/// first dot, matching the indexes the sorter reads.
		/// </summary>
		private void PopulateListView()
		{
			var i = 0;
			var selected = false;
			foreach (var attribute in mAttributes.OfType<LayerAttributeManaged>())
			{
				// For "Walls.Ext", indexOf is 5, giving structure "Walls" and extension ".Ext"
				// with the dot kept. With no dot (-1) or a leading dot (0), the whole name is the
				// structure and the extension is empty.
				var indexOf = attribute.Name.IndexOf(".", StringComparison.Ordinal);
				var layerStructure = indexOf > 0 ? attribute.Name.Substring(0, indexOf) : attribute.Name;
				var layerExtension = indexOf > 0 ? attribute.Name.Substring(indexOf, attribute.Name.Length - indexOf) : string.Empty;

				var resultingChLvwItems = new ListViewItem(string.Empty, i++)
				{
					Tag = attribute
				};
				resultingChLvwItems.SubItems.Add(string.Empty);
				resultingChLvwItems.SubItems.Add(string.Empty);
				resultingChLvwItems.SubItems.Add(layerStructure);
				resultingChLvwItems.SubItems.Add(layerExtension);			
				LayersListView.Items.Add(resultingChLvwItems);
				// Matching is by Name, so every row carrying the initial layer's name gets
				// selected and scrolled into view.
				if (mSelected != null && mSelected.Name.Equals(attribute.Name))
				{
					resultingChLvwItems.Selected = true;
					selected = true;
					resultingChLvwItems.EnsureVisible();
				}
			}

			// When nothing matched, the list opens with no row selected.
			if (!selected) LayersListView.SelectedIndices.Clear();
		}

		/// <summary>
		/// Only exactly one selected row counts as a choice. Zero or several rows clear mSelected
		/// and disable the select button.
		/// </summary>
		private void LayersListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (LayersListView.SelectedItems.Count == 1)
			{
				SelectButton.Enabled = true;
				mSelected = LayersListView.SelectedItems[0].Tag as LayerAttributeManaged;
				CreatePreview(mSelected);
			}
			else
			{
				SelectButton.Enabled = false;
				mSelected = null;
			}
		}

		private void LayersListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicking the current sort column flips its direction, and None also becomes
			// Ascending. A different column always starts Ascending. For example, clicking the
			// name column twice sorts A to Z and then Z to A.
			if (e.Column == mLvwColumnSorter.SortColumn)
			{
				if (mLvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
				{
					mLvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
				}
				else
				{
					mLvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
			}
			else
			{
				mLvwColumnSorter.SortColumn = e.Column;
				mLvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
			}

			LayersListView.Sort();
			LayersListView.SetSortIcon(mLvwColumnSorter.SortColumn, mLvwColumnSorter.Order);
		}

		/// <summary>
		/// The three icon columns keep their width by writing back the current width and
		/// cancelling. The name and extension columns stay resizable.
		/// </summary>
		private void LayersListView__ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			if (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2)
			{
				e.NewWidth = LayersListView.Columns[e.ColumnIndex].Width;
				e.Cancel = true;
			}
		}
		#endregion

		protected override void CreatePreview(LayerAttributeManaged attribute)
		{
			
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// OwnerDraw is what sends painting through the three draw handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.LayersListView = new System.Windows.Forms.ListView();
			this.SelectButton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// LayersListView
			// 
			this.LayersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5});
			this.LayersListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LayersListView.Dock = System.Windows.Forms.DockStyle.Top;
			this.LayersListView.Location = new System.Drawing.Point(0, 0);
			this.LayersListView.Name = "LayersListView";
			this.LayersListView.Size = new System.Drawing.Size(320, 360);
			this.LayersListView.TabIndex = 0;
			this.LayersListView.OwnerDraw = true;
			this.LayersListView.FullRowSelect = true;
			this.LayersListView.View = System.Windows.Forms.View.Details;
			this.LayersListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.LayersListView.UseCompatibleStateImageBehavior = false;
			this.LayersListView.HideSelection = false;
			this.LayersListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.LayersListView_DrawItem);
			this.LayersListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.LayersListView_DrawSubItem);
			this.LayersListView.SelectedIndexChanged += new System.EventHandler(this.LayersListView_SelectedIndexChanged);
			this.LayersListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.Layers_DrawColumnHeader);
			this.LayersListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LayersListView_ColumnClick);
			this.LayersListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.LayersListView__ColumnWidthChanging);
			this.LayersListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
			this.LayersListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.LayersListView.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 25;
			this.columnHeader1.Text = string.Empty;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 25;
			this.columnHeader2.Text = string.Empty;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Width = 25;
			this.columnHeader3.Text = string.Empty;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Width = 160;
			this.columnHeader4.Text = Resources.Resources.ACLayerSelector_InitializeComponent_Layer_Name;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Width = 70;
			this.columnHeader5.Text = Resources.Resources.ACLayerSelector_InitializeComponent_Extension;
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
			// ACLayerSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 400);
			this.Controls.Add(this.Cancelbutton);
			this.Controls.Add(this.SelectButton);
			this.Controls.Add(this.LayersListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.ControlBox = false;
			this.Name = "ACLayerSelector";
			this.Text = string.Empty;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.Deactivate += new System.EventHandler(this.OnDeactivate);
			this.ResumeLayout(false);
		}
	}

	/// <summary>
	/// Sorts layer rows by the flag or text of the chosen column. Every item's Tag must be a
	/// LayerAttributeManaged or the cast throws.
	/// </summary>
	public class ListViewColumnSorter : System.Collections.IComparer
	{
		//Specifies the column to be sorted
		private int ColumnToSort;
		//Specifies the order in which to sort (i.e. 'Ascending').
		private System.Windows.Forms.SortOrder OrderOfSort;
		//Case insensitive comparer object
		private System.Collections.CaseInsensitiveComparer ObjectCompare;

		// Class constructor.  Initializes various elements
		public ListViewColumnSorter()
		{
			// Initialize the column to '0' (The first column)
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = System.Windows.Forms.SortOrder.None;

			// Initialize the CaseInsensitiveComparer object
			ObjectCompare = new System.Collections.CaseInsensitiveComparer();
		}
		
		// This method is inherited from the IComparer interface.  It compares the two items by the layer flag or text of the sorted column.
		public int Compare(object x, object y)
		{
			// With an unknown column the result stays 0, so the rows are treated as equal.
			var compareResult = 0;

			// Cast the objects to be compared to ListViewItem objects
			var listviewX = (System.Windows.Forms.ListViewItem) x;
			var listviewY = (System.Windows.Forms.ListViewItem) y;

			var tagX = (LayerAttributeManaged)listviewX.Tag;
			var tagY = (LayerAttributeManaged)listviewY.Tag;

			// Compare the two items
			switch (ColumnToSort)
			{
				// Booleans order false before true (false.CompareTo(true) is -1), so an ascending
				// sort puts unlocked rows first. The same holds for the hidden and wire columns.
				case 0:
					compareResult = tagX.IsLocked.CompareTo(tagY.IsLocked);
					break;
				case 1:
					compareResult = tagX.IsHidden.CompareTo(tagY.IsHidden);
					break;
				case 2:
					compareResult = tagX.IsForceToWire.CompareTo(tagY.IsForceToWire);
					break;
				case 3:
					// The comparison ignores case, so "walls" and "Walls" compare equal.
					compareResult = ObjectCompare.Compare(listviewX.SubItems[3].Text, listviewY.SubItems[3].Text);
					break;
				case 4:
					compareResult = ObjectCompare.Compare(listviewX.SubItems[4].Text, listviewY.SubItems[4].Text);
					break;
			}

			// Calculate correct return value based on object comparison
			if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}
			
			// Order None falls through to return 0, so sorting leaves rows unordered relative to
			// each other.
			if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return (-compareResult);
			}
			
			// Return '0' to indicate they are equal
			return 0;
		}

		/// <summary>
		/// Valid values are 0 to 4, one per list column. Any other value makes every comparison
		/// return 0.
		/// </summary>
		public int SortColumn
		{
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		public System.Windows.Forms.SortOrder Order
		{
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}
	}
}
