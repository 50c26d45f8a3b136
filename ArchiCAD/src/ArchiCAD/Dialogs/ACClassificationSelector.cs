/*
 * Shows a borderless, topmost popup next to the mouse cursor in which the user picks one
 * classification. The choice comes from a tree built from parent links, or, while search text is
 * present, from a flat list filtered by name. The constructor stores the list and the current
 * choice, and OnLoad positions the window and fills both views. Selecting in either view stores
 * the choice and enables Select. The dialog closes with true on Select or a double-click and with
 * false on Escape, after which callers read SelectedClassification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Eto;

using ArchiCAD.Base;
using Eto.Forms;
using Eto.Drawing;

namespace ArchiCAD.Dialogs
{
	public class ACClassificationSelector : Eto.Forms.Dialog<bool>
	{
		// Designer variables
		private IContainer components = null;
		private ImageView mClassificationSearchPictureBox;
		private SearchBox mSearchTextBox;
		private TreeGridView mClassificationTreeView;
		private ACGridView mClassificationGridView;
		private GridColumn mClassificationGridViewNameColumn;
		private Button mSelectButton;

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
			this.mClassificationSearchPictureBox = new ImageView();
			this.mSearchTextBox = new SearchBox();
			this.mClassificationTreeView = new TreeGridView();
			this.mClassificationGridView = new ACGridView();
			this.mClassificationGridViewNameColumn = new GridColumn { DataCell = new TextBoxCell("ClassificationName"), AutoSize = true };
			this.mSelectButton = new Button();
			//
			// mClassificationSearchPictureBox
			//
			this.mClassificationSearchPictureBox.ID = "ClassificationSearchPictureBox";
			this.mClassificationSearchPictureBox.Image = AC_Utility.Image.ToEto(ArchiCAD.Resources.ImageResources.PropertyDialog_Search);
			this.mClassificationSearchPictureBox.Size = new Size(20, 20);
			//
			// mSearchTextBox
			//
			this.mSearchTextBox.ID = "SearchTextBox";
			this.mSearchTextBox.Size = new Size(140, 20);
			this.mSearchTextBox.TextChanged += new EventHandler<System.EventArgs>(this.SearchTextBoxTextChanged);
			this.mSearchTextBox.KeyDown += new EventHandler<KeyEventArgs>(this.Handle_KeyDown);
			//
			// mClassificationTreeView
			//
			this.mClassificationTreeView.ID = "ClassificationTreeView";
			this.mClassificationTreeView.Size = new Size(175, 360);
			this.mClassificationTreeView.ShowHeader = false;
			this.mClassificationTreeView.Columns.Add(new GridColumn { DataCell = new TextBoxCell(0), AutoSize = false, Width = 175 });
			this.mClassificationTreeView.SelectionChanged += new EventHandler<EventArgs>(this.ClassificationTreeView_AfterSelect);
			this.mClassificationTreeView.MouseDoubleClick += new EventHandler<MouseEventArgs>(this.ClassificationTreeView_OnMouseDoubleClick);
			//
			// mClassificationGridView
			//
			this.mClassificationGridView.ID = "ClassificationGridView";
			this.mClassificationGridView.AllowMultipleSelection = false;
			this.mClassificationGridView.ShowHeader = false;
			this.mClassificationGridView.Size = new Size(175, 360);
			this.mClassificationGridView.Columns.Add(mClassificationGridViewNameColumn);
			this.mClassificationGridView.Visible = true;
			this.mClassificationGridView.CellDoubleClick += new System.EventHandler<GridCellMouseEventArgs>(this.SystemGridView_CellDoubleClick);

			// mClassificationGridViewNameColumn
			//
			this.mClassificationGridViewNameColumn.HeaderText = "";
			this.mClassificationGridViewNameColumn.AutoSize = true;
			//
			// mSelectButton
			//
			this.mSelectButton.ID = "SelectButton";
			this.mSelectButton.Size = new Size(75, 26);
			this.mSelectButton.Text = ArchiCAD.Resources.Resources.AC_Select_Button;
			this.mSelectButton.Click += new EventHandler<EventArgs>(this.OnSelectButtonClick); ;
			this.mSelectButton.Enabled = false;
			//
			// Dialog
			//
			TableLayout tableLayout = new TableLayout(1, 3);
			tableLayout.Spacing = new Eto.Drawing.Size(5, 5);
			tableLayout.Padding = new Padding(5, 5, 5, 5);
			TableLayout search = new TableLayout(2, 1);
			search.Spacing = new Eto.Drawing.Size(5, 5);
			search.Add(this.mClassificationSearchPictureBox, 0, 0);
			search.Add(this.mSearchTextBox, 1, 0);
			tableLayout.Add(search, 0, 0, false, false);
			TableLayout classTreeListLayout = new TableLayout(1, 1);
			classTreeListLayout.Spacing = new Eto.Drawing.Size(5, 5);
			classTreeListLayout.Add(this.mClassificationTreeView, 0, 0, true, true);
			tableLayout.Add(classTreeListLayout, 0, 1, true, true);
			TableLayout buttonLayout = new TableLayout(2, 1);
			buttonLayout.SetColumnScale(0, true);
			buttonLayout.SetRowScale(0, false);
			buttonLayout.Add(this.mSelectButton, 1, 0);
			tableLayout.Add(buttonLayout, 0, 2, false, false);
			this.Content = tableLayout;
			this.Size = new Eto.Drawing.Size(250, 400);
			this.WindowStyle = WindowStyle.None;
			this.ID = "ACViewPoints";
			this.ShowInTaskbar = false;
			this.Topmost = true;
			this.Load += new EventHandler<EventArgs>(this.OnLoad);
			this.Minimizable = false;
			this.Maximizable = false;
			this.Resizable = false;
			this.KeyDown += new EventHandler<KeyEventArgs>(this.Handle_KeyDown);
		}

		#endregion

		private List<AC_ElemClassification_AC21> mClassifications = new List<AC_ElemClassification_AC21>();
		/// <summary>
		/// Starts as the caller's current choice and is overwritten by selection in the tree or
		/// grid; SelectedClassification returns it after the dialog closes.
		/// </summary>
		private AC_ElemClassification_AC21 mSelectedClassification;
		public AC_ElemClassification_AC21 SelectedClassification { get { return mSelectedClassification; } }

		public ACClassificationSelector(List<AC_ElemClassification_AC21> classifications, AC_ElemClassification_AC21 selected)
		{
			mClassifications = classifications;
			mSelectedClassification = selected;
			InitializeComponent();
		}

		~ACClassificationSelector()
		{
		}

		void OnLoad(object sender, System.EventArgs eventArgs)
		{
			var cursor = System.Windows.Forms.Cursor.Position;
			// Past the right edge the dialog opens to the left of the cursor instead: with cursor
			// X 1800, width 250 and right edge 1920, 2050 > 1920, so X becomes 1550.
			if (cursor.X + this.Size.Width > Screen.DisplayBounds.Right)
			{
				cursor.X = cursor.X - this.Size.Width;
			}
			// Past the bottom edge, Y is pulled up so the dialog's bottom sits on the display's
			// bottom edge.
			if (cursor.Y + this.Size.Height > Screen.DisplayBounds.Bottom)
			{
				cursor.Y = (int)Screen.DisplayBounds.Bottom - this.Size.Height;
			}

			this.Location = new Eto.Drawing.Point(cursor.X, cursor.Y);
			PopulateTreeView();
			PopulateGridView();
		}

		protected void Handle_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape gives a false result; this handler is attached to both the search box and the
			// dialog.
			if (e.KeyData == Keys.Escape)
			{
				this.Close(false);
			}
		}

		protected void ClassificationTreeView_OnMouseDoubleClick(object sender, MouseEventArgs args)
		{
			this.Close(true);
		}

		private void SearchTextBoxTextChanged(object sender, EventArgs e)
		{
			TableLayout tableLayout = this.Content as TableLayout;

			// Row 1 of the outer table holds the one-cell layout whose content is swapped between
			// the tree and the filtered grid.
			var lay = tableLayout.Rows[1].Cells[0].Control as TableLayout;
			if (this.mSearchTextBox.Text.Count() != 0)
			{
				PopulateGridView();
				if (lay.Rows[0].Cells[0].Control != this.mClassificationGridView)
				{
					lay.RemoveAll();

					lay.Add(this.mClassificationGridView, 0, 0, true, true);
				}
			} else
			{
				// Clearing the search brings back the tree that OnLoad built; it is not rebuilt
				// here.
				lay.RemoveAll();

				lay.Add(this.mClassificationTreeView, 0, 0, true, true);
			}
		}

		protected void OnSelectButtonClick(object sender, EventArgs args)
		{
			this.Close(true);
		}

		private void ClassificationTreeView_AfterSelect(object sender, EventArgs args)
		{
			if (this.mClassificationTreeView.SelectedItem is not TreeGridItem selectedNode)
			{
				this.mSelectButton.Enabled = false;
				return;
			}

			// Only nodes carrying a classification in Tag can be chosen; the synthetic root made
			// in PopulateTreeView has none.
			if (selectedNode.Tag is AC_ElemClassification_AC21 tag)
			{
				this.mSelectButton.Enabled = true;
				mSelectedClassification = tag;
			}
			else
			{
				this.mSelectButton.Enabled = false;
			}
		}

		/// <summary>
		/// Builds the tree in one pass: the first item creates a synthetic root, and each later
		/// item goes under the already-added node whose Guid equals its ParentGuid, or under the
		/// root when none is found yet, so a parent listed after its child leaves that child at top
		/// level.
		/// </summary>
		private void PopulateTreeView()
		{
			TreeGridItem root = null;
			TreeGridItem selectedNode = null;
			foreach (var classification in mClassifications)
			{
				var currentNode = new TreeGridItem { Values = new object[] { classification.Name }, Tag = classification };

				if (classification == mSelectedClassification)
				{
					selectedNode = currentNode;
				}

				if (root != null)
				{
					var upperNode = GetParentNode(root, classification.ParentGuid);

					if (upperNode != null)
					{
						upperNode.Children.Add(currentNode);
						upperNode.Expanded = classification == mSelectedClassification;
					}
					else
					{
						root.Children.Add(currentNode);
					}
				}
				else
				{
					root = new TreeGridItem {Values = new object[] {"root"}};
					root.Children.Add(currentNode);
				}
			}

			if (root != null)
			{
				this.mClassificationTreeView.DataStore = root;
			}

			// Opens every ancestor so the preselected node is visible when it is selected.
			if (selectedNode != null)
			{
				ExpandParentNode(selectedNode);
				this.mClassificationTreeView.SelectedItem = selectedNode;
			}
		}

		/// <summary>
		/// Depth-first search in child order for the first node whose tagged classification has the
		/// given Guid, or null; untagged nodes never match but their children are searched.
		/// </summary>
		private TreeGridItem GetParentNode(TreeGridItem root, Guid itemGuid)
		{
			TreeGridItem rootNode = null;

			if (root.Tag is AC_ElemClassification_AC21 item && item.Guid == itemGuid)
			{
				return root;
			}

			for (var i = 0; i < root.Children.Count; i++)
			{
				if ((root.Children[i] as TreeGridItem).Tag is AC_ElemClassification_AC21 subItem && subItem.Guid == itemGuid)
				{
					rootNode = root.Children[i] as TreeGridItem;
					break;
				}

				rootNode = GetParentNode(root.Children[i] as TreeGridItem, itemGuid);
				if (rootNode != null)
				{
					break;
				}
			}

			return rootNode;
		}

		private void ExpandParentNode(TreeGridItem item)
		{
			if (item.Parent == null) { return; }

			item.Parent.Expanded = true;
			ExpandParentNode(item.Parent as TreeGridItem);
		}

		/// <summary>
		/// Attached in PopulateGridView to each new filter collection rather than in
		/// InitializeComponent.
		/// </summary>
		private void SystemGridView_SelectionChanged(object sender, EventArgs e)
		{
			if (this.mClassificationGridView.SelectedItem is not AC_ElemClassification_AC21 classification)
			{
				this.mSelectButton.Enabled = false;
				return;
			}

			this.mSelectButton.Enabled = true;
			mSelectedClassification = classification;
		}

		protected void SystemGridView_CellDoubleClick(object sender, GridCellMouseEventArgs eventArgs)
		{
			if (this.mClassificationGridView.SelectedItem is not AC_ElemClassification_AC21 classification)
			{
				this.mSelectButton.Enabled = false;
			}
			else
			{
				this.mSelectButton.Enabled = true;
				mSelectedClassification = classification;
			}

			this.Close(true);
		}

		/// <summary>
		/// Refills the grid from scratch with every classification whose Name contains the search
		/// text, ignoring case, so "wall" matches "Exterior Wall"; empty search text matches all.
		/// </summary>
		private void PopulateGridView()
		{
			var filterText = mSearchTextBox.Text;
			var filter = new SelectableFilterCollection<AC_ElemClassification_AC21>(mClassificationGridView);
			filter.SelectionChanged += SystemGridView_SelectionChanged;
			if (mClassifications != null)
			{
				foreach (var system in mClassifications)
				{
					if (system.Name.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) != -1)
					{
						filter.Add(system);
					}
				}

				mClassificationGridViewNameColumn.DataCell = new TextBoxCell
				{
					Binding = Binding.Property((AC_ElemClassification_AC21 r) => r.Name)
				};
				this.mClassificationGridView.DataStore = filter;
			}
		}
	}
}
