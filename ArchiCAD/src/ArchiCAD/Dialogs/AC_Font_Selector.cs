/*
 * Shows a borderless, topmost popup listing fonts, whose rows wrap each font in a FontPOCO. The
 * items are kept in the base selector's mItems and Selected. Clicking the header sorts mItems and
 * then rebuilds the rows, reselecting the Selected font. Changing the row selection writes back to
 * Selected, and a double-click on a row closes the popup once a font is chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;
using Eto;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
	public class AC_Font_Selector : AC_Selector<AC_Font>
	{
		private IContainer components;
		private ACGridView mFontGridView;
		private GridColumn mGridColumn1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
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
			mFontGridView = new ACGridView();
			mGridColumn1 = new Eto.Forms.GridColumn { DataCell = new ImageViewCell("FontName"), AutoSize = true };
			// 
			// mFontGridView
			// 
			mFontGridView.ID = "GridView";
			mFontGridView.AllowMultipleSelection = false;
			mFontGridView.ShowHeader = true;
			mFontGridView.Size = new Size(300, 600);
			mFontGridView.SelectedItemsChanged += FontGridView_SelectedIndexChanged;
			mFontGridView.CellDoubleClick += OnCellDoubleClick;
			mFontGridView.MouseLeave += OnMouseLeave;
			mFontGridView.ColumnHeaderClick += MFontGridView_ColumnHeaderClick;
			mFontGridView.Columns.Add(mGridColumn1);
			mGridColumn1.ID = "0";
			mGridColumn1.Width = 300;
			mGridColumn1.Resizable = false;
			mGridColumn1.Sortable = true;
			// 
			// Dialog
			//
			var overallLayout = new DynamicLayout
			{
				DefaultSpacing = new Eto.Drawing.Size(1, 1),
				Padding = new Eto.Drawing.Padding(0),
			};
			var tableLayout = new TableLayout(1, 1);
			tableLayout.Add(mFontGridView, 0, 0, false, false);

			overallLayout.Add(tableLayout, null, true);
			this.Content = overallLayout;
			this.Size = new Eto.Drawing.Size(300, 600);
			this.WindowStyle = WindowStyle.None;
			this.ID = "AC_AcFontSelector";
			this.ShowInTaskbar = false;
			this.Topmost = true;
			this.Load += this.OnLoad;
			this.LostFocus += new EventHandler<EventArgs>(this.OnDeactivate);
			this.Minimizable = false;
			this.Maximizable = false;
			this.Resizable = false;
		}
#endregion


		public GridColumn SortColumn { get; set; }
		public SortOrder Order { get; set; }

		public AC_Font_Selector(List<AC_Font> fonts, AC_Font selected = null) : base(fonts, selected)
		{
			this.InitializeComponent();
			SortColumn = mGridColumn1;
			Order = SortOrder.Ascending;
		}

		protected void OnLoad(object sender, EventArgs e)
		{
			SortAttributesByColumn();
			PopulateGridView();

			this.mFontGridView.Invalidate();

			// Scrolls the preselected row into view.
			if (this.mFontGridView.SelectedItems.Any())
			{
				this.mFontGridView.ScrollToRow(this.mFontGridView.SelectedRows.First());
			}
			base.OnLoad(sender, e);
		}

		private void PopulateGridView()
		{
			var attributes = new ObservableCollection<FontPOCO>();
			if (mItems != null)
			{
				int selected = -1;
				int i = 0;
				foreach (var item in mItems.OfType<AC_Font>())
				{
					// The index counts only non-null fonts, so it matches the row index in
					// attributes.
					if (!(item == null))
					{
						attributes.Add(new FontPOCO(item));
						if (Selected == item)
						{
							selected = i;
						}
						i++;
					}
				}
				
				mGridColumn1.DataCell = new TextBoxCell
				{
					Binding = Binding.Property((FontPOCO r) => r.Name)
				};
				this.mFontGridView.DataStore = attributes;

				// If Selected is not among the items, no row is selected.
				if (selected != -1)
				{
					mFontGridView.SelectRow(selected);
				}
			}
		}

		private void FontGridView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mFontGridView.SelectedItem != null)
			{
				if (mFontGridView.SelectedItem is FontPOCO row)
				{
					Selected = row.Font;
				}
			}
			else
			{
				Selected = null;
			}
		}
		protected void MFontGridView_ColumnHeaderClick(object sender, GridColumnEventArgs e)
		{
			if (e.Column == SortColumn)
			{
				// Clicking the sorted column again flips the order; clicking another column starts
				// it ascending.
				Order = (Order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			} else
			{
				SortColumn = e.Column;
				Order = SortOrder.Ascending;
			}

			SortAttributesByColumn();
			PopulateGridView();
		}

		/// <summary>
		/// Sorts by name with an ordinal compare, so "Zapf" comes before "arial" and a null name
		/// before any other; Descending negates the result.
		/// </summary>
		protected void SortAttributesByColumn()
		{
			if (SortColumn == mGridColumn1)
			{
				mItems.Sort((x, y) =>
				{
					var sort = string.Compare(x?.Name, y?.Name, StringComparison.Ordinal);
					if (Order == SortOrder.Ascending)
					{
						return sort;
					}
					else if (Order == SortOrder.Descending)
					{
						return -sort;
					}
					else
					{
						return 0;
					}
				});
			}
		}

		protected void OnCellDoubleClick(object sender, GridCellMouseEventArgs eventArgs)
		{
			// Closes only once a font is selected.
			if (this.Selected != null)
			{
				this.Close();
			}
		}

		protected void OnMouseLeave(object sender, EventArgs args)
		{
			CreatePreview(this.Selected);
		}

		protected void CreatePreview(AC_Font font)
		{
		}
	}
}
