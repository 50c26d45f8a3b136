/*
 * Modal form listing favorites with one folder per type, sorted by name within each folder. A
 * mouse-up on a favorite stores it in Selected and closes with Ok.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Model.Common;
using ArchiCAD.ModelVisualization;
using Eto.Drawing;
using Eto.Forms;
using Image = Eto.Drawing.Image;

namespace ArchiCAD.UI
{
	internal sealed class FavoritePicker : ModalForm
	{
		public Favorite Selected	{ get; private set; }

		private TreeGridView FavoriteTreeView { get; } = new TreeGridView();

		public FavoritePicker(IEnumerable<Favorite> favorites, Favorite selected = null)
		{
			Selected = selected;

			InitializeComponent();

			PopulateFavoriteTree(favorites);
		}

		private void PopulateFavoriteTree(IEnumerable<Favorite> favorites)
		{
			TreeGridItem selectedItem = null;
			var treeItemCollection = new TreeGridItemCollection();
			
			// Folders follow the order in which types first appear. Only the preset favorite's
			// folder starts expanded, and the last item equal to it becomes the selection.
			foreach (var group in favorites.ToLookup(p => p.Type, p => p)) {
				var folder = new TreeGridItem {
					Expanded = Selected?.Type == group.Key,
					Tag = new FavoriteFolderVisualizer(group.Key),
				};

				foreach (var fav in group.OrderBy(f => f.Name)) {
					var item = new TreeGridItem { Tag = new FavoriteVisualizer(fav) };
					folder.Children.Add(item);

					if (fav.Equals(Selected)) {
						selectedItem = item;
					}
				}

				treeItemCollection.Add(folder);
			}

			FavoriteTreeView.DataStore = treeItemCollection;
			FavoriteTreeView.SelectedItem = selectedItem;
		}

		private Favorite GetTreeItemData(PointF mouseLocation)
		{
			return ((FavoriteTreeView.GetCellAt(mouseLocation)?.Item as TreeGridItem)?.Tag as FavoriteVisualizer)
																				   ?.DataValue;
		}

		private void OnTreeViewMouseUp(object sender, MouseEventArgs e)
		{
			// A click on a folder or empty space sets Selected to null and leaves the form open.
			Selected = GetTreeItemData(e.Location);

			if (Selected != null) {
				Close(ModalResult.Ok);
			}
		}

		private void InitializeComponent()
		{
			// FavoriteTreeView
			FavoriteTreeView.ID = "FavoriteTreeView";
			FavoriteTreeView.Border = BorderType.None;
			FavoriteTreeView.Size = new Size(320, 508);
			FavoriteTreeView.TabIndex = 0;
			FavoriteTreeView.ShowHeader = true;
			FavoriteTreeView.RowHeight = 24;
			FavoriteTreeView.AllowEmptySelection = true;
			FavoriteTreeView.AllowColumnReordering = false;
			FavoriteTreeView.AllowMultipleSelection = false;
			FavoriteTreeView.MouseUp += OnTreeViewMouseUp;
			FavoriteTreeView.Style = UI.Styles.VisibleVerticalScrollBarStyle;

			FavoriteTreeView.Columns.Add(
				new GridColumn {
					HeaderText = Resources.Resources.AttributePicker_NameColumn,
					Sortable = false,
					Editable = false,
					AutoSize = false, 
					Resizable = true,
					Width = 300, 
					DataCell = new ImageTextCell {
						Style = UI.Styles.BorderlessCellStyle,
						TextBinding = Binding.Property<TreeGridItem, string>(d => (d.Tag as IFavoriteVisualizer).Name),
						ImageBinding = Binding.Property<TreeGridItem, Image>(d => (d.Tag as IFavoriteVisualizer).Image)
					}
				});

			// ACFavoritePicker
			Content = FavoriteTreeView;
			Size = new Size(320, 508);

			ID = "ACFavoritePicker";
		}
	}
}
