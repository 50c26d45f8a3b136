/*
 * Keeps the user's expanded folders across tree rebuilds. While not searching, expand and collapse
 * events add or remove the row's id in a set, and after each data-store change the set is
 * reapplied to every new row. During a search, all rows are expanded and the set is left
 * untouched, so the previous state returns when the search ends. Search mode comes from the
 * owner's SearchModeChanged property event, which must fire before the rebuild.
 */
using System.Collections.Generic;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.Model;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.UI
{
    public partial class HierarchicalAttributeControl<TAttribute>
    {
        private class TreeStateManager
        {
            public TreeStateManager(TreeGridView treeGridView)
            {
                TreeGridView = treeGridView;

                TreeGridView.Collapsed += OnTreeNodeCollapsed;
                TreeGridView.Expanded += OnTreeNodeExpanded;
                TreeGridView.Properties.AddHandlerEvent(HierarchicalAttributeControl<TAttribute>.DataStoreChangedEvent, new System.EventHandler<System.EventArgs>(OnDataStoreChanged));
                TreeGridView.Properties.AddHandlerEvent(HierarchicalAttributeControl<TAttribute>.SearchModeChangedEvent, new System.EventHandler<SearchModeChangedEventArgs>(OnSearchModeChanged));
            }

            private ObjectId GetItemId(ITreeGridItem item)
            {
                if (item is TreeGridItem treeGrid)
                {
                    return (treeGrid.Tag as IPickerVisualizer)?.Id;
                }

                return null;
            }

            /// <summary>
            /// Recursive: a row is expanded when searching or when its id is in ExpandedItems, and
            /// every descendant gets the same rule. Rows that yield no id map to null, which is
            /// never added to the set.
            /// </summary>
            private void ApplyTreeGridItemState(ITreeGridItem node)
            {
                if (node == null)
                {
                    return;
                }

                node.Expanded = (IsInSearchMode || ExpandedItems.Contains(GetItemId(node)));

                if (node is TreeGridItem treeNode)
                {
                    foreach (TreeGridItem child in treeNode.Children)
                    {
                        ApplyTreeGridItemState(child);
                    }
                }
            }
            /// <summary>
            /// A duplicate id is ignored by the HashSet.
            /// </summary>
            private void OnTreeNodeExpanded(object sender, TreeGridViewItemEventArgs e)
            {
                if (IsInSearchMode) //Don't want to expand all of the nonexisting nodes in the search result tree.
                {
                    return;
                }

                ObjectId id = GetItemId(e.Item);
                if (id == null)
                {
                    return;
                }

                ExpandedItems.Add(id);
            }

            /// <summary>
            /// Removing the id keeps the folder closed after the next rebuild.
            /// </summary>
            private void OnTreeNodeCollapsed(object sender, TreeGridViewItemEventArgs e)
            {
                if (IsInSearchMode) //Don't want to try to remove nonexisting nodes from the search tree.
                {
                    return;
                }

                ObjectId id = GetItemId(e.Item);
                if (id == null)
                {
                    return;
                }

                ExpandedItems.Remove(id);
            }


            private TreeGridView TreeGridView { get; }
            private HashSet<ObjectId> ExpandedItems { get; } = new();
            private bool IsInSearchMode { get; set; }
            /// <summary>
            /// Top-level rows are forced open after the saved state is applied, so the root stays
            /// expanded even if it was collapsed. Then SelectedItem and all its ancestors are
            /// expanded, so a selection set by an earlier-registered DataStoreChanged handler stays
            /// visible.
            /// </summary>
            private void OnDataStoreChanged(object sender, System.EventArgs e)
            {
                for (int i = 0; i < TreeGridView.DataStore.Count; ++i)
                {
                    var node = TreeGridView.DataStore[i];
                    if (node is null)
                    {
                        continue;
                    }
                    ApplyTreeGridItemState(node);
                    node.Expanded = true;
                }

                var parentNode = TreeGridView.SelectedItem;
                while (parentNode != null)
                {
                    parentNode.Expanded = true;
                    parentNode = parentNode.Parent;
                }
            }

            private void OnSearchModeChanged(object sender, SearchModeChangedEventArgs e) => IsInSearchMode = e.IsInSearchMode;

            public class SearchModeChangedEventArgs : System.EventArgs
            {
                public bool IsInSearchMode { get; }

                public SearchModeChangedEventArgs(bool isInSearchMode)
                {
                    IsInSearchMode = isInSearchMode;
                }
            }
        }
    }
}
