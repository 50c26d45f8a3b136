/*
 * Tracks the selected row and the row under the mouse pointer of a TreeGridView, and reports them
 * through SelectionChanged and HoverChanged. The constructor hooks the view's mouse events and
 * registers for the owner's DataStoreChanged property event, so it must exist before the first
 * data store is assigned. A mouse-up on an attribute row sets Selection. After each rebuild, the
 * stored id is searched for in the new rows and reselected. Hover reports carry the row's screen
 * rectangle so a popup can be placed beside it.
 */
using System;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Model;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.UI
{
    public partial class HierarchicalAttributeControl<TAttribute>
    {
        private class SelectionManager
        {
            public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
            public event EventHandler<HoverChangedEventArgs> HoverChanged;
            /// <summary>
            /// Selection is kept as an id rather than as a row, so it survives rebuilds that create
            /// new TreeGridItem objects; a null attribute leaves both ids null.
            /// </summary>
            public SelectionManager(TreeGridView treeGridView, TAttribute selection)
            {
                TreeGridView = treeGridView;
                InitialSelection = selection?.Id;
                Selection = InitialSelection;

                TreeGridView.MouseMove += OnMouseMove;
                TreeGridView.MouseUp += OnMouseUp;
                TreeGridView.MouseLeave += OnMouseLeave;
                TreeGridView.Properties.AddHandlerEvent(HierarchicalAttributeControl<TAttribute>.DataStoreChangedEvent, new EventHandler<EventArgs>(OnDataStoreChanged));
            }

            /// <summary>
            /// Depth-first, pre-order search that returns the first row whose tag's Id equals
            /// itemId, or null.
            /// </summary>
            private TreeGridItem GetTreeItemById(TreeGridItem node, ObjectId itemId)
            {
                if (GetTreeItemData(node)?.Id == itemId)
                {
                    return node;
                }

                foreach (TreeGridItem item in node.Children)
                {
                    TreeGridItem treeNode = GetTreeItemById(item, itemId);
                    if (treeNode != null)
                    {
                        return treeNode;
                    }
                }

                return null;
            }

            private TreeGridItem GetTreeItem(PointF point) => TreeGridView.GetCellAt(point)?.Item as TreeGridItem;

            private IPickerVisualizer GetTreeItemData(TreeGridItem treeItem) => treeItem?.Tag as IPickerVisualizer;

            /// <summary>
            /// Finds the row's top edge by moving the point up one pixel at a time until the row
            /// under it has a different id or none. Example: with rows 24 pixels high and the
            /// pointer at Y 30 in the row starting at 24, the loop stops at 23 and the rectangle
            /// starts at 24. The result is in screen coordinates, as wide as the view and one
            /// RowHeight tall.
            /// </summary>
            private Rectangle GetTreeItemBounds(TreeGridItem item, PointF mouseLocation)
            {
                IPickerVisualizer itemData = GetTreeItemData(item);
                if (itemData == null)
                {
                    return Rectangle.Empty;
                }

                ObjectId lastItemId = itemData.Id;
                do
                {
                    mouseLocation.Y--;
                    lastItemId = GetTreeItemData(GetTreeItem(mouseLocation))?.Id;
                } while (itemData.Id == lastItemId);
                return new(new Point(TreeGridView.PointToScreen(PointF.Empty) + new Point(0, Convert.ToInt32(mouseLocation.Y + 1))), new Size(TreeGridView.Width, TreeGridView.RowHeight));
            }
            /// <summary>
            /// Each top-level node is searched for the stored id, and a match becomes SelectedItem
            /// and raises SelectionChanged with ContextChanged true. If nothing is selected
            /// afterwards, listeners get a null id; with no stored selection, no event is raised.
            /// </summary>
            private void OnDataStoreChanged(object sender, System.EventArgs e)
            {
                if (Selection is null)
                {
                    return;
                }

                if (TreeGridView.DataStore is null)
                {
                    return;
                }

                for (int i = 0; i < TreeGridView.DataStore.Count; ++i)
                {
                    var node = TreeGridView.DataStore[i];
                    var foundNode = GetTreeItemById(node as TreeGridItem, Selection);
                    if (foundNode != null)
                    {
                        TreeGridView.SelectedItem = foundNode;
                        SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selection, true));
                    }
                }

                if (TreeGridView.SelectedItem is null)
                {
                    SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(null, true));
                }
            }

            private void OnMouseLeave(object sender, MouseEventArgs e)
            {
                HoverSelection = null;
                HoverChanged?.Invoke(this, new HoverChangedEventArgs(HoverSelection, Rectangle.Empty));
            }

            /// <summary>
            /// HoverChanged is raised only when the id differs from the last one. A pointer over no
            /// item gives a null id, which is not deduplicated, and empty bounds.
            /// </summary>
            private void OnMouseMove(object sender, MouseEventArgs e)
            {
                TreeGridItem item = GetTreeItem(e.Location);
                ObjectId itemId = GetTreeItemData(item)?.Id;
                Rectangle itemBounds = GetTreeItemBounds(item, e.Location);
                if (HoverSelection is not null && HoverSelection == itemId)
                {
                    return;
                }

                HoverSelection = itemId;
                HoverChanged?.Invoke(this, new HoverChangedEventArgs(HoverSelection, itemBounds));
            }

            /// <summary>
            /// Releases over empty space or over rows whose data is a FolderPickerVisualizer change
            /// nothing; ContextChanged false marks a selection made by the user.
            /// </summary>
            private void OnMouseUp(object sender, MouseEventArgs e)
            {
                TreeGridItem item = GetTreeItem(e.Location);
                IPickerVisualizer itemData = GetTreeItemData(item);
                if (itemData == null)
                {
                    return;
                }

                if (itemData is FolderPickerVisualizer)
                {
                    return;
                }

                Selection = itemData.Id;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selection, false));
            }

            private TreeGridView TreeGridView { get; }
            /// <summary>
            /// Set only in the constructor; the owner bolds the selected row only when this is
            /// non-null.
            /// </summary>
            public ObjectId InitialSelection { get; private set; }
            public ObjectId Selection { get; private set; }
            public ObjectId HoverSelection { get; private set; }

            public class SelectionChangedEventArgs : System.EventArgs
            {
                public ObjectId ItemId { get; }
                public bool ContextChanged { get; }

                public SelectionChangedEventArgs(ObjectId itemId, bool contextChanged)
                {
                    ItemId = itemId;
                    ContextChanged = contextChanged;
                }
            }

            public class HoverChangedEventArgs : System.EventArgs
            {
                public ObjectId ItemId { get; }
                public Rectangle ItemBounds { get; }

                public HoverChangedEventArgs(ObjectId itemId, Rectangle bounds)
                {
                    ItemId = itemId;
                    ItemBounds = bounds;
                }
            }
        }
    }
}
