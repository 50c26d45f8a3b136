/*
 * Lists property definitions in a checkable list, grouped by property group, and reports the Ids
 * of the checked ones. The constructor fills the list and pre-checks the given Ids. The search box
 * selects items whose name matches exactly, and its suggestions come from the definition names.
 * Columns are resized only by code on resize, and the dialog positions itself near the cursor when
 * it loads.
 */
using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs
{
	using Environment;

	public partial class PropertyExtractDialog : Form
	{
		internal IEnumerable<ObjectId> SelectedProperties
		{
			get
			{
				// Reads the checkboxes each time the property is read, so the result reflects the
				// state at that moment.
				var list = new List<ObjectId>();
				foreach (ListViewItem checkedItem in mPropertyListView.CheckedItems) {
					list.Add((checkedItem.Tag as PropertyDefinition).Id);
				}

				return list;
			}
		}

		public PropertyExtractDialog(IPropertyProvider propertyProvider, IEnumerable<ObjectId> selectedPropertyIds)
		{
			InitializeComponent();

			PopulatePropertyView(propertyProvider, selectedPropertyIds);
		}

		private void PropertyListView_Resized(object sender, EventArgs eventArgs)
		{
			bool flag = mPropertyListView.Controls.OfType<VScrollBar>().Any(sb => sb.Visible);
			// Splits the width 60/40, moving 11 pixels to the first column. For example, a client
			// width of 340 gives 215 and 125, minus the scrollbar width when a vertical scrollbar
			// is visible.
			mPropertyListView.Columns[0].Width = (int)(mPropertyListView.ClientSize.Width * 0.6) + 11;
			mPropertyListView.Columns[1].Width = (int)(mPropertyListView.ClientSize.Width * 0.4) - 11 - (flag ? SystemInformation.VerticalScrollBarWidth : 0);
		}

		private void PropertyListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs args)
		{
			// Cancels every drag, so users cannot resize columns and only PropertyListView_Resized
			// sets widths.
			args.NewWidth = mPropertyListView.Columns[args.ColumnIndex].Width;
			args.Cancel = true;
		}

		private void OnLoad(object sender, EventArgs eventArgs)
		{
			var position = Cursor.Position;
			// Opens at the cursor, flipped left when it would pass the working area's right edge
			// and pushed up to fit above its bottom.
			if (position.X + Size.Width > Screen.FromPoint(position).WorkingArea.Right) {
				position.X -= Size.Width;
			}

			if (position.Y + Size.Height > Screen.FromPoint(position).WorkingArea.Bottom) {
				position.Y = Screen.FromPoint(position).WorkingArea.Bottom - Size.Height;
			}

			SetDesktopLocation(position.X, position.Y);
		}

		private void PopulatePropertyView(IPropertyProvider propertyProvider, IEnumerable<ObjectId> selectedProperties)
		{
			// Ordering by name here also fixes the item order within each group, because items are
			// added to the lists in this order.
			IEnumerable<PropertyDefinition> source = propertyProvider
				.GetPropertyDefinitions().OrderBy(x => x.Name);

			var sortedDictionary = new SortedDictionary<PropertyGroup, List<PropertyDefinition>>();
			foreach (var propDef in source) {
				if (propDef == null)
					continue;

				PropertyGroup propertyGroup = propertyProvider.GetPropertyGroup(propDef.GroupId);
				// Skipped groups add no items to the list.
				if (AC_Utility.Property.IsPropertyGroupExcluded(propertyGroup))
					continue;

				if (!sortedDictionary.ContainsKey(propertyGroup))
					sortedDictionary.Add(propertyGroup, new List<PropertyDefinition>());

				sortedDictionary[propertyGroup].Add(propDef);
			}

			// Groups are shown ordered by name, whatever order the dictionary keeps its keys in.
			foreach (var keyValuePair in sortedDictionary.OrderBy(x => x.Key.Name)) {
				var group = new ListViewGroup(new PropertyGroupVisualizer(keyValuePair.Key).Name, HorizontalAlignment.Center);
				mPropertyListView.Groups.Add(group);
				foreach (var propDef in keyValuePair.Value) {
					if (propDef == null)
						continue;

					var visualizer = new PropertyDefinitionVisualizer(propDef);

					mPropertyListView.Items.Add(new ListViewItem {
						Text = visualizer.Name,
						Group = group,
						Checked = selectedProperties.Contains(propDef.Id),
						SubItems = { visualizer.Type },
						Tag = propDef
					});
				}
			}

			// This enumerates source again, which re-runs GetPropertyDefinitions. It also includes
			// names from excluded groups.
			mSearchTextBox.AutoCompleteCustomSource.AddRange(
				source.Select(property => property.Name).ToArray());
		}

		private void PropertiesSearchBox_TextChanged(object sender, EventArgs e)
		{
			// Clearing the box leaves the current selection in place.
			if (string.IsNullOrEmpty(mSearchTextBox.Text)) {
				return;
			}

			mPropertyListView.SelectedItems.Clear();
			foreach (ListViewItem item in mPropertyListView.Items) {
				// Matching is exact and case-sensitive. Every item with that text is selected and
				// scrolled into view.
				if (item.Text == mSearchTextBox.Text) {
					item.Selected = true;
					item.EnsureVisible();
				}
			}
		}
	}
}
