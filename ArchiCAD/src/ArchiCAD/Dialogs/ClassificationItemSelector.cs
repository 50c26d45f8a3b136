/*
 * Shows one classification system as a tree, and switches to a flat list of matching items while
 * search text is entered. Both views hold a ClassificationItemVisualizer in each entry's Tag, and
 * picking an entry in either view assigns that visualizer to Selected. The constructor builds the
 * tree first and then marks the node for the preselected item, so the search and preselection code
 * can find every node through GetAllNodes.
 */
using ArchiCAD.Collection;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ArchiCAD.Dialogs
{
	public partial class ClassificationItemSelector : GeneralSelector<ClassificationItemVisualizer>
	{
		public ClassificationItemSelector(IPropertyProvider propertyProvider, ClassificationSystem classificationSystem, ClassificationItem selected)
		{
			InitializeComponent();

			PopulateTreeView(propertyProvider, classificationSystem, selected);
		}

		private void ClassificationListView_SelectedIndexChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (e.Item.Selected) {
				// Only the newly selected item is used; the event that fires when the old item is
				// deselected is ignored.
				Selected = e.Item.Tag as ClassificationItemVisualizer;
			}
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Selected = e.Node.Tag as ClassificationItemVisualizer;
			mSelectButton.Enabled = (Selected != null);
		}

		private void ClassificationsSearchBox_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(mSearchTextBox.Text)) {
				mTreeView.Visible = true;
				mListView.Visible = false;

				return;
			}

			mTreeView.Visible = false;
			mListView.Visible = true;
			mListView.Items.Clear();

			// Matches anywhere in the node text, ignoring case. For example, "wall" matches
			// "Curtain Wall". Each matching node becomes one list entry that shares the node's
			// Tag.
			foreach (TreeNode node in GetAllNodes()) {
				if (node.Text.IndexOf(mSearchTextBox.Text, StringComparison.CurrentCultureIgnoreCase) != -1) {
					mListView.Items.Add(new ListViewItem {
						Text = node.Text,
						Tag = node.Tag
					});
				}
			}
		}

		private void PopulateTreeView(IPropertyProvider propertyProvider, ClassificationSystem classificationSystem, ClassificationItem selected)
		{
			foreach (var node in propertyProvider.GetClassificationOfSystem(classificationSystem.Id).Root) {
				mTreeView.Nodes.Add(CreateNode(node));
			}

			if (selected == null) {
				return;
			}

			// Matching is by reference, so an equal ClassificationItem from another instance does
			// not select a node.
			var node1 = GetAllNodes().FirstOrDefault(node => ReferenceEquals(((ClassificationItemVisualizer)node.Tag).DataValue, selected));

			if (node1 == null) {
				return;
			}

			mTreeView.SelectedNode = node1;
			node1.EnsureVisible();
		}

		private TreeNode CreateNode(TreeNode<ClassificationItem> node)
		{
			// A null node or null Data drops that node and its whole subtree.
			if (node?.Data == null) {
				return null;
			}

			var visualizer = new ClassificationItemVisualizer(node.Data);
			var child = new TreeNode {
				Text = visualizer.Name,
				Tag = visualizer
			};
			foreach (var treeNode in node) {
				var node1 = CreateNode(treeNode);

				if (node1 != null) {
					child.Nodes.Add(node1);
				}
			}

			return child;
		}

		private IEnumerable<TreeNode> GetAllNodes()
		{
			// Collects nodes depth-first, with each parent before its children. The recursive
			// lambda is declared as null first so it can call itself.
			var allNodes = new List<TreeNode>();
			Action<TreeNode, List<TreeNode>> AddChildren = null;
			AddChildren = (TreeNode node, List<TreeNode> list) => {
				list.Add(node);
				foreach (var node1 in node.Nodes) {
					AddChildren((TreeNode)node1, list);
				}
			};
			foreach (TreeNode node in mTreeView.Nodes) {
				AddChildren(node, allNodes);
			}

			return allNodes;
		}
	}
}
