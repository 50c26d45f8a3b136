/*
 * Shows the provider's view tree as a fully expanded, single-column tree with children sorted by
 * their viewpoint. Built-in containers are hidden unless they have children and all of those
 * children are visible. The viewpoint given to the constructor is marked as the selected row.
 * Releasing the mouse over a non-container viewpoint stores it in Selected and closes with Ok,
 * while any other release clears Selected and keeps the form open.
 */
using ArchiCAD.Collection;
using Eto.Drawing;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Model.Viewpoints;
using Eto.Forms;
using System.Linq;

namespace ArchiCAD.UI
{
    internal sealed class ViewpointPicker : ModalForm
    {
        public GeneralViewpoint Selected { get; private set; }
        private TreeGridItem SelectedTreeGridItem { get; set; }
        private TreeGridView NavigatorTreeView { get; } = new TreeGridView();

        public ViewpointPicker(IViewpointProvider viewpointProvider, GeneralViewpoint selected = null)
        {
            // Set before the tree is built, since CreateNode compares nodes against it.
            Selected = selected;

            InitializeComponent();
            PopulateTreeView(viewpointProvider);
        }

        private void PopulateTreeView(IViewpointProvider viewpointProvider)
        {
            // OfType drops the nulls that CreateNode returns for hidden roots.
            NavigatorTreeView.DataStore = new TreeGridItemCollection(viewpointProvider.ViewTree.Root.Select(n => CreateNode(n)).OfType<TreeGridItem>());
            // Assigned after the DataStore because SelectedTreeGridItem is only found while
            // CreateNode runs.
            NavigatorTreeView.SelectedItem = SelectedTreeGridItem;
        }

        private TreeGridItem CreateNode(TreeNode<GeneralViewpoint> navigatorNode)
        {
            if (!IsVisibleTreeNode(navigatorNode))
                return null;

            TreeGridItem treeItem = new TreeGridItem { Tag = new ViewpointSelectorDialogVisualizer(navigatorNode.Data), Expanded = true };
            foreach (TreeNode<GeneralViewpoint> child in navigatorNode.OrderBy(child => child.Data))
            {
                TreeGridItem childItem = CreateNode(child);
                if (childItem != null)
                {
                    treeItem.Children.Add(childItem);

                    if (child.Data == Selected)
                        SelectedTreeGridItem = childItem;
                }
            }

            return treeItem;
        }

        private bool IsVisibleTreeNode(TreeNode<GeneralViewpoint> node)
        {
            // A container leaf is hidden, and so is a container with any hidden child.
            return !(node.Data is BuiltInContainer) ||
                  (!node.IsLeaf && node.All(child => IsVisibleTreeNode(child)));
        }

        /// <summary>
        /// Null when the point hits no cell or the row has no viewpoint Tag.
        /// </summary>
        private GeneralViewpoint GetTreeItemData(PointF mouseLocation) =>
            (NavigatorTreeView.GetCellAt(mouseLocation)?.Item as TreeGridItem)?.Tag is ViewpointSelectorDialogVisualizer visualizer ? visualizer.DataValue : null;

        private void OnTreeViewMouseUp(object sender, MouseEventArgs e)
        {
            var data = GetTreeItemData(e.Location);
            Selected = data is BuiltInContainer ? null : data;

            if (Selected != null)
                Close(ModalResult.Ok);
        }

        private void InitializeComponent()
        {
            NavigatorTreeView.ID = "NavigatorTreeView";
            NavigatorTreeView.Border = BorderType.None;
            NavigatorTreeView.Size = new Size(240, 420);
            NavigatorTreeView.ShowHeader = false;
            NavigatorTreeView.RowHeight = 24;
            NavigatorTreeView.AllowEmptySelection = true;
            NavigatorTreeView.AllowColumnReordering = false;
            NavigatorTreeView.AllowMultipleSelection = false;
            NavigatorTreeView.MouseUp += OnTreeViewMouseUp;
            NavigatorTreeView.Columns.Add(new GridColumn
            {
                Sortable = false,
                Editable = false,
                AutoSize = false,
                Width = 220,
                DataCell = new TextBoxCell(0)
                {
                    Style = UI.Styles.BorderlessCellStyle,
                    Binding = Binding.Property<TreeGridItem, string>(d => (d.Tag as ViewpointSelectorDialogVisualizer).Name)
                }
            });

            Content = NavigatorTreeView;
            Size = new Size(240, 420);
            ID = "ACViewPoints";
        }
    }
}
