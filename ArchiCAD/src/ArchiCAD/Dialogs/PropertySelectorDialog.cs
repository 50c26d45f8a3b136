/*
 * A Windows Forms dialog where the user ticks classification items and then properties for them.
 * The grid has one row per classification system and starts with ticks for the ids passed in; each
 * row's chosen item sits in the Tag of cell 2. The property list is rebuilt by
 * PopulatePropertyView whenever a row is ticked or given a new item, and ticked property ids are
 * kept across each rebuild. A property can only be ticked while at least one classification row is
 * ticked and the property is editable. After the dialog closes, callers read
 * SelectedClassifications and SelectedProperties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Environment;
using ArchiCAD.Model;

namespace ArchiCAD.Dialogs
{
	public class PropertySelectorDialog : Form
	{
		IContainer components;
		Label mElementClassificationLabel;
		Label mSearchPropertyLabel;
		PictureBox mPropertySearchPictureBox;
		TextBox mSearchTextBox;
		ListView mPropertyListView;
		Button mSelectButton;
		Button mCancelButton;
		ColumnHeader mName;
		ColumnHeader mType;
		SplitContainer splitContainer1;
		DataGridView mClassificationGridView;
		DataGridViewCheckBoxColumn mColumnCheckBox;
		DataGridViewTextBoxColumn mColumnName;
		DataGridViewTextBoxColumn mColumnDescription;
		DataGridViewButtonColumn mColumnButton;

		IPropertyProvider PropertyProvider { get; }
		/// <summary>
		/// A row counts when its check cell (index 0) holds true; the item is read from the Tag of
		/// the description cell (index 2).
		/// </summary>
		public IEnumerable<ClassificationItem> SelectedClassifications
		{
			get
			{
				List<ClassificationItem> selectedClassifications = new List<ClassificationItem>();
				foreach (DataGridViewRow row in mClassificationGridView.Rows)
				{
					if ((bool)row.Cells[0].Value)
					{
						selectedClassifications.Add(row.Cells[2].Tag as ClassificationItem);
					}
				}
				return selectedClassifications;
			}
		}
		public IEnumerable<PropertyDefinition> SelectedProperties
		{
			get
			{
				List<PropertyDefinition> selectedPropertyDefinitions = new List<PropertyDefinition>();
				foreach (ListViewItem item in mPropertyListView.CheckedItems)
				{
					selectedPropertyDefinitions.Add(item.Tag as PropertyDefinition);
				}
				return selectedPropertyDefinitions;
			}
		}

		/// <summary>
		/// Populating needs the controls that InitializeComponent creates. The grid is filled first
		/// because PopulatePropertyView reads SelectedClassifications to choose, gray out and lock
		/// properties.
		/// </summary>
		public PropertySelectorDialog(IPropertyProvider propertyProvider, IEnumerable<ObjectId> selectedPropertyIds, IEnumerable<ObjectId> selectedClassificationIds)
		{
			PropertyProvider = propertyProvider;
			InitializeComponent();
			PopulateClassificationView(selectedClassificationIds);
			PopulatePropertyView(selectedPropertyIds);
		}

		/// <summary>
		/// Forces the new state back to unchecked when no classification is ticked or the property
		/// is read-only, so the grayed items drawn by PopulatePropertyView can't be ticked.
		/// </summary>
		void PropertyListView_ItemCheck(object sender, ItemCheckEventArgs args)
		{
			PropertyDefinition property = mPropertyListView.Items[args.Index].Tag as PropertyDefinition;
			if (!SelectedClassifications.Any() || !property.IsEditable)
			{
				args.NewValue = CheckState.Unchecked;
			}
		}

		void PropertyListView_Resized(object sender, EventArgs eventArgs)
		{
			bool isVisibleVerticalScrollBar = mPropertyListView.Controls.OfType<VScrollBar>().Any(sb => sb.Visible);
			// Splits the width 60/40 and moves 11 px to the name column. For a client width of
			// 340, that gives 204+11=215 and 136-11=125, less the scrollbar width when one is
			// visible.
			mPropertyListView.Columns[0].Width = (int)(mPropertyListView.ClientSize.Width * 0.6) + 11;
			mPropertyListView.Columns[1].Width = (int)(mPropertyListView.ClientSize.Width * 0.4) - 11 - (isVisibleVerticalScrollBar ? SystemInformation.VerticalScrollBarWidth : 0);
		}

		void PropertyListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs args)
		{
			// Puts back the current width and cancels, so the user can't drag the columns.
			args.NewWidth = mPropertyListView.Columns[args.ColumnIndex].Width;
			args.Cancel = true;
		}

		async void ClassificationGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The check cell is toggled here, not by the grid. The Tag is null when the system had
			// no item to fall back on.
			if (e.ColumnIndex == 0 && (mClassificationGridView[2, e.RowIndex].Tag != null)) //Check if checkbox and not empty cell was clicked on
			{
				bool newValue = !(bool)mClassificationGridView[e.ColumnIndex, e.RowIndex].Value;
				mClassificationGridView[0, e.RowIndex].Value = newValue;
				mClassificationGridView[2, e.RowIndex].Value = newValue ? new ClassificationItemVisualizer(mClassificationGridView[2, e.RowIndex].Tag as ClassificationItem).Name
																	    : Resources.Resources.AC_Selector_Property_Unclassified;
				// Repaints the button cell so CellPainting applies its rule again with the new
				// check state.
				mClassificationGridView.InvalidateCell(3, e.RowIndex);
				// SelectedProperties builds its list at once, so the ticked ids are captured
				// before PopulatePropertyView clears the items.
				PopulatePropertyView(from s in SelectedProperties select s.Id);
			}
			if (e.ColumnIndex == 3) //If Select button of the cell was clicked
			{
				ClassificationSystem classificationSystem = mClassificationGridView.Rows[e.RowIndex].Tag as ClassificationSystem;
				ClassificationItem classificationItem = mClassificationGridView[2, e.RowIndex].Tag as ClassificationItem;
				// The selector opens on this row's system, starting at the row's current item. A
				// new choice replaces the cell text and Tag but leaves the check box as it is.
				ClassificationItemSelector selectorDialog = new ClassificationItemSelector(PropertyProvider, classificationSystem, classificationItem);
				if (await selectorDialog.ShowAsync() != SelectorResult.Cancel)
				{
					mClassificationGridView[2, e.RowIndex].Value = selectorDialog.Selected.Name;
					mClassificationGridView[2, e.RowIndex].Tag = selectorDialog.Selected.DataValue;
				}
				PopulatePropertyView(from s in SelectedProperties select s.Id);
			}
		}

		void ClassificationGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.ColumnIndex == 3) //Paint specific cell in DataGrid
			{
				// Returning without setting Handled lets the default painting draw the button.
				// That happens only on the selected row when it is ticked; every other row gets
				// just its background, with no button.
				if (mClassificationGridView.SelectedRows.Contains(mClassificationGridView.Rows[e.RowIndex]) && (bool)mClassificationGridView[0, e.RowIndex].Value)
				{
					return; //Dont highlight "Select" button of the active row
				}
				e.PaintBackground(e.ClipBounds, true); //Fill the background
				e.Handled = true;
			}
		}

		void OnLoad(object sender, EventArgs eventArgs)
		{
			//If dialog would got out of the screen, correct this situation
			System.Drawing.Point point = Cursor.Position;
			// Places the dialog at the cursor. If it would pass the right edge, it opens to the
			// left of the cursor, so a cursor at x=1800 with width 355 and a right edge at 1920
			// gives x=1445. If it would pass the bottom, it is aligned to the bottom of the
			// working area.
			if (point.X + this.Size.Width > Screen.FromPoint(point).WorkingArea.Right)
			{
				point.X = point.X - this.Size.Width;
			}
			if (point.Y + this.Size.Height > Screen.FromPoint(point).WorkingArea.Bottom)
			{
				point.Y = Screen.FromPoint(point).WorkingArea.Bottom - this.Size.Height;
			}
			this.SetDesktopLocation(point.X, point.Y);
		}

		void PopulateClassificationView(IEnumerable<ObjectId> selectedClassifications)
		{
			// Null or excluded systems, and systems with no classifications, get no row.
			foreach (ClassificationSystem system in PropertyProvider.GetClassificationSystems())
			{
				if (system == null || AC_Utility.Property.IsClassificationSystemExcluded(system))
				{
					continue;
				}

				var classifications = PropertyProvider.GetClassificationOfSystem(system.Id);
				if (!classifications.Any())
				{
					continue;
				}

				var visualizer = new ClassificationSystemVisualizer(system);

				// Searches the whole flattened item tree for the first item whose id was passed
				// in. If none is found, the row is unticked and its Tag falls back to the first
				// top-level item, giving the selector a starting point.
				ClassificationItem selectedClassificationItem = classifications.Flatten().FirstOrDefault(obj => selectedClassifications.Contains(obj.Data.Id))?.Data;
				var classificationItemName = selectedClassificationItem == null ? Resources.Resources.AC_Selector_Property_Unclassified : new ClassificationItemVisualizer(selectedClassificationItem).Name;
				DataGridViewRow gridViewRow = new DataGridViewRow()
				{
					Tag = system,
					Height = 18,
					ReadOnly = false
				};
				// Cells must be added in the order check, name, description, button, since the
				// handlers use indexes 0 to 3.
				gridViewRow.Cells.Add(new DataGridViewCheckBoxCell() { Value = selectedClassificationItem != null });
				gridViewRow.Cells.Add(new DataGridViewTextBoxCell() { Value = visualizer.Name });
				gridViewRow.Cells.Add(new DataGridViewTextBoxCell() { Value = classificationItemName, Tag = selectedClassificationItem ?? classifications.FirstOrDefault()?.Data });
				gridViewRow.Cells.Add(new DataGridViewButtonCell() { Value = " >" });
				mClassificationGridView.Rows.Add(gridViewRow);
			}
		}

		IEnumerable<PropertyDefinition> GetVisibleProperties()
		{
			// With rows ticked, this is the distinct union of properties available for each ticked
			// item; with none, every property definition.
			return SelectedClassifications.Any() ? SelectedClassifications.SelectMany(c => PropertyProvider.GetClassificationItemAvailability(c.Id)).Distinct()
												 : PropertyProvider.GetPropertyDefinitions();
		}

		void PopulatePropertyView(IEnumerable<ObjectId> selectedProperties)
		{
			mPropertyListView.Items.Clear();
			mSearchTextBox.AutoCompleteCustomSource.Clear();
			mSearchTextBox.Text = string.Empty;
			if (SelectedClassifications.Any())
				mSearchTextBox.Enabled = true;
			else
				mSearchTextBox.Enabled = false;

			// The query is deferred, so it runs again, calling GetVisibleProperties anew, when the
			// autocomplete list is filled below.
			var visiblePropDefs = from x in GetVisibleProperties() orderby x.Name select x;

			var propertyGroups = new SortedDictionary<PropertyGroup, List<PropertyDefinition>>(); // Alphabetic sorting
			foreach (PropertyDefinition prop in visiblePropDefs)
			{
				if (prop == null)
				{
					continue;
				}

				PropertyGroup group = PropertyProvider.GetPropertyGroup(prop.GroupId);
				if (AC_Utility.Property.IsPropertyGroupExcluded(group))
				{
					continue;
				}

				if (!propertyGroups.ContainsKey(group))
				{
					propertyGroups.Add(group, new List<PropertyDefinition>()); // Add property group
				}

				propertyGroups[group].Add(prop); // Add properties to group
			}

			// The list groups appear in order of group name, whatever order the dictionary keeps.
			foreach (KeyValuePair<PropertyGroup, List<PropertyDefinition>> kvPair in from x in propertyGroups orderby x.Key.Name select x)
			{
				ListViewGroup viewGroup = new ListViewGroup(new PropertyGroupVisualizer(kvPair.Key).Name, HorizontalAlignment.Center);
				mPropertyListView.Groups.Add(viewGroup);
				foreach (PropertyDefinition property in kvPair.Value)
				{
					if (property == null)
					{
						continue;
					}

					PropertyDefinitionVisualizer visualizer = new PropertyDefinitionVisualizer(property);
					// The color follows the same rule as the ItemCheck veto. The check state is
					// restored from the ids passed in.
					mPropertyListView.Items.Add(new ListViewItem() { Text = visualizer.Name, Group = viewGroup, ForeColor = SelectedClassifications.Any() && property.IsEditable ? System.Drawing.Color.Black : System.Drawing.SystemColors.GrayText,
																	 Checked = selectedProperties.Contains(property.Id), SubItems = { visualizer.Type }, Tag = property });
				}
			}
			mSearchTextBox.AutoCompleteCustomSource.AddRange(visiblePropDefs.Select(property => property.Name).ToArray());
		}

		void PropertiesSearchBox_TextChanged(object sender, EventArgs e)
		{
			// An empty box leaves the current selection alone. Otherwise every item whose text
			// exactly matches (case-sensitive) is selected and scrolled into view.
			if (string.IsNullOrEmpty(mSearchTextBox.Text))
				return;
			mPropertyListView.SelectedItems.Clear();
			foreach (ListViewItem property in this.mPropertyListView.Items)
			{
				if (property.Text == mSearchTextBox.Text)
				{
					property.Selected = true;
					property.EnsureVisible();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid's column order set here (check, name, description, button) defines the cell
		/// indexes that the handlers rely on.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mElementClassificationLabel = new System.Windows.Forms.Label();
			this.mSearchPropertyLabel = new System.Windows.Forms.Label();
			this.mPropertySearchPictureBox = new System.Windows.Forms.PictureBox();
			this.mSearchTextBox = new System.Windows.Forms.TextBox();
			this.mPropertyListView = new System.Windows.Forms.ListView();
			this.mName = new System.Windows.Forms.ColumnHeader();
			this.mType = new System.Windows.Forms.ColumnHeader();
			this.mSelectButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.mClassificationGridView = new System.Windows.Forms.DataGridView();
			this.mColumnButton = new System.Windows.Forms.DataGridViewButtonColumn();
			this.mColumnCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.mColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mClassificationGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// mElementClassificationLabel
			// 
			this.mElementClassificationLabel.AutoSize = true;
			this.mElementClassificationLabel.Location = new System.Drawing.Point(1, 3);
			this.mElementClassificationLabel.Name = "mElementClassificationLabel";
			this.mElementClassificationLabel.Size = new System.Drawing.Size(131, 13);
			this.mElementClassificationLabel.TabIndex = 0;
			this.mElementClassificationLabel.Text = Resources.Resources.AC_PropertySelector_ElementClassificationLabel;
			// 
			// mSearchPropertyLabel
			// 
			this.mSearchPropertyLabel.AutoSize = true;
			this.mSearchPropertyLabel.Location = new System.Drawing.Point(1, 3);
			this.mSearchPropertyLabel.Name = "mSearchPropertyLabel";
			this.mSearchPropertyLabel.Size = new System.Drawing.Size(91, 13);
			this.mSearchPropertyLabel.TabIndex = 1;
			this.mSearchPropertyLabel.Text = Resources.Resources.AC_PropertySelector_SearchPropertyLabel;
			// 
			// mPropertySearchPictureBox
			// 
			this.mPropertySearchPictureBox.Location = new System.Drawing.Point(4, 20);
			this.mPropertySearchPictureBox.Name = "mPropertySearchPictureBox";
			this.mPropertySearchPictureBox.Size = new System.Drawing.Size(20, 20);
			this.mPropertySearchPictureBox.Image = Resources.ImageResources.PropertyDialog_Search;
			this.mPropertySearchPictureBox.TabIndex = 4;
			this.mPropertySearchPictureBox.TabStop = false;
			// 
			// mSearchTextBox
			// 
			this.mSearchTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.mSearchTextBox.Location = new System.Drawing.Point(25, 20);
			this.mSearchTextBox.Name = "mSeachTextBox";
			this.mSearchTextBox.Size = new System.Drawing.Size(320, 20);
			this.mSearchTextBox.TabIndex = 1;
			this.mSearchTextBox.TextChanged += new EventHandler(this.PropertiesSearchBox_TextChanged);
			this.mSearchTextBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
			this.mSearchTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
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
			this.mPropertyListView.BorderStyle = BorderStyle.None;
			this.mPropertyListView.Location = new System.Drawing.Point(3, 46);
			this.mPropertyListView.Name = "mPropertyListView";
			this.mPropertyListView.Size = new System.Drawing.Size(340, 310);
			this.mPropertyListView.TabIndex = 2;
			this.mPropertyListView.UseCompatibleStateImageBehavior = false;
			this.mPropertyListView.View = System.Windows.Forms.View.Details;
			this.mPropertyListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.mPropertyListView.FullRowSelect = true;
			this.mPropertyListView.HideSelection = false;
			this.mPropertyListView.ItemCheck += new ItemCheckEventHandler(this.PropertyListView_ItemCheck);
			this.mPropertyListView.Resize += new EventHandler(this.PropertyListView_Resized);
			this.mPropertyListView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.PropertyListView_ColumnWidthChanging);
			// 
			// mSelectButton
			// 
			this.mSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mSelectButton.Location = new System.Drawing.Point(270, 472);
			this.mSelectButton.Name = "SelectButton";
			this.mSelectButton.Size = new System.Drawing.Size(75, 23);
			this.mSelectButton.TabIndex = 4;
			this.mSelectButton.Text = Resources.Resources.AC_OK_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.DialogResult = DialogResult.OK;
			this.mSelectButton.Enabled = true;
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.mCancelButton.Location = new System.Drawing.Point(190, 472);
			this.mCancelButton.Name = "CancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 3;
			this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			this.mCancelButton.DialogResult = DialogResult.Cancel;
			// 
			// mName
			// 
			this.mName.Text = Resources.Resources.AC_PropertySelector_ListView_Column_Name;
			this.mName.Width = 240;
			// 
			// mType
			// 
			this.mType.Text = Resources.Resources.AC_PropertySelector_ListView_Column_Type;
			this.mType.Width = 75;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(2, 2);
			this.splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.mClassificationGridView);
			this.splitContainer1.Panel1.Controls.Add(this.mElementClassificationLabel);
			this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer1.Panel2.Controls.Add(this.mSearchPropertyLabel);
			this.splitContainer1.Panel2.Controls.Add(this.mSearchTextBox);
			this.splitContainer1.Panel2.Controls.Add(this.mPropertySearchPictureBox);
			this.splitContainer1.Panel2.Controls.Add(this.mPropertyListView);
			this.splitContainer1.Size = new System.Drawing.Size(351, 465);
			this.splitContainer1.SplitterDistance = 100;
			this.splitContainer1.TabIndex = 5;
			// 
			// mClassificationGridView
			// 
			this.mClassificationGridView.AllowUserToAddRows = false;
			this.mClassificationGridView.AllowUserToDeleteRows = false;
			this.mClassificationGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.mClassificationGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.mClassificationGridView.BackgroundColor = System.Drawing.SystemColors.Control;
			this.mClassificationGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			this.mClassificationGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.mClassificationGridView.ColumnHeadersVisible = false;
			this.mClassificationGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.mClassificationGridView.AllowUserToResizeColumns = false;
			this.mClassificationGridView.Columns.AddRange(new DataGridViewColumn[]
			{
			this.mColumnCheckBox,
			this.mColumnName,
			this.mColumnDescription,
			this.mColumnButton
			});
			this.mClassificationGridView.BorderStyle = BorderStyle.None;
			this.mClassificationGridView.GridColor = System.Drawing.SystemColors.Control;
			this.mClassificationGridView.Location = new System.Drawing.Point(3, 25);
			this.mClassificationGridView.Name = "mClassificationGridView";
			this.mClassificationGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			this.mClassificationGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.mClassificationGridView.RowHeadersVisible = false;
			this.mClassificationGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.mClassificationGridView.AllowUserToResizeRows = false;
			this.mClassificationGridView.Size = new System.Drawing.Size(345, 70);
			this.mClassificationGridView.ShowCellToolTips = false;
			this.mClassificationGridView.TabIndex = 1;
			this.mClassificationGridView.MultiSelect = false;
			this.mClassificationGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.mClassificationGridView.CellContentClick += new DataGridViewCellEventHandler(this.ClassificationGridView_CellContentClick);
			this.mClassificationGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.ClassificationGridView_CellPainting);
			// 
			// mColumnButton
			// 
			this.mColumnButton.HeaderText = "Select";
			this.mColumnButton.Name = "Select";
			this.mColumnButton.Width = 17;
			this.mColumnButton.ToolTipText = Resources.Resources.AC_Selector_Property_ToolTip;
			this.mColumnButton.Resizable = DataGridViewTriState.False;
			// 
			// mColumnCheckBox
			// 
			this.mColumnCheckBox.HeaderText = "Checked";
			this.mColumnCheckBox.Name = "mColumnCheckBox";
			this.mColumnCheckBox.Width = 20;
			this.mColumnCheckBox.Resizable = DataGridViewTriState.False;
			// 
			// mColumnName
			// 
			this.mColumnName.HeaderText = "Name";
			this.mColumnName.Name = "Name";
			this.mColumnName.ReadOnly = true;
			this.mColumnName.Width = 150;
			this.mColumnName.Resizable = DataGridViewTriState.False;
			// 
			// mColumnDescription
			// 
			this.mColumnDescription.HeaderText = "Description";
			this.mColumnDescription.Name = "Description";
			this.mColumnDescription.ReadOnly = true;
			this.mColumnDescription.Width = 145;
			this.mColumnDescription.Resizable = DataGridViewTriState.False;
			// 
			// ACPropertySelector
			// 
			this.AcceptButton = this.mSelectButton;
			this.CancelButton = this.mCancelButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(355, 500);
			this.MinimumSize = new System.Drawing.Size(355, 500);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mSelectButton);
			this.Name = "ACPropertySelector";
			this.RightToLeft = RightToLeft.No;
			this.ShowIcon = false;
			this.Text = Resources.Resources.AC_PropertySelector;
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Load += new EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.mPropertySearchPictureBox)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mClassificationGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
