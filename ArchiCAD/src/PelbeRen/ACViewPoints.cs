/*
 * Shows navigator items as a tree so the user can pick one viewpoint-like item. Only items of the
 * accepted types, and items with such an item somewhere beneath them, are added to the tree.
 * Selecting a node enables Select only when the node's own type is accepted; other nodes just
 * group their children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GrassHopperConnection;

using PelbeRen.Resources;

namespace PelbeRen
{
  public partial class ACViewPoints : ArchiCADAttributes.AC_Selector<NavigatorItemManaged>
  {
    readonly List<NavigatorItemManaged> mTreeItems;
    public ACViewPoints(List<NavigatorItemManaged> nItems, NavigatorItemManaged selected)
    {
      mTreeItems = nItems;
      mSelected = selected;
      InitializeComponent();
      PopulateTreeView(NavigatorTreeView);
    }

    /// <summary>
    /// Recursive: an item passes if its type is in the accepted set or any child passes. Each level
    /// scans the whole list, so deep trees cost repeated passes.
    /// </summary>
    private bool IsItGood(NavigatorItemManaged item)
    {
      int iType = item.ItemType;
      if ((iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapPerspectiveItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapPlanItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapSectionItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointTypeItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointCubeItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointCylinderItem))
      {
        return true;
      }
      return mTreeItems.Where(t => t.ParentGuid.Equals(item.Guid)).Any(IsItGood);
    }

    private void PopulateTreeView(TreeView treeView)
    {
      for (int i = 0; i < mTreeItems.Count; i++)
      {
        if (IsItGood(mTreeItems[i]))
        {
          // A node is attached under the first node anywhere in the tree whose key equals its
          // ParentGuid. This needs a parent to come before its children in mTreeItems; if no such
          // node exists yet, the item becomes a root node.
          TreeNode[] parents = treeView.Nodes.Find(mTreeItems[i].ParentGuid, true);
          // The node text is UiId and Name joined with no separator.
          TreeNode local = parents.Length == 0 ? treeView.Nodes.Add(mTreeItems[i].Guid, mTreeItems[i].UiId + mTreeItems[i].Name) : parents[0].Nodes.Add(mTreeItems[i].Guid, mTreeItems[i].UiId + mTreeItems[i].Name);
          local.Tag = mTreeItems[i];
          if (mSelected != null && mSelected.Guid.Equals(mTreeItems[i].Guid))
          {
            NavigatorTreeView.SelectedNode = local;
            local.EnsureVisible();
          }
        }
      }
    }
    /// <summary>
    /// Uses the same type set as IsItGood, without the child check, so a parent that is only in the
    /// tree because of its children clears mSelected and disables Select.
    /// </summary>
    private void NavigatorTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      NavigatorItemManaged nItem = e.Node.Tag as NavigatorItemManaged;
      int iType = nItem.ItemType;
      if ((iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapPerspectiveItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapPlanItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ProjectMapPublisherProjectMapSectionItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointTypeItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointCubeItem) ||
        (iType == (int)ArchiCAD.ENavigatorItemType.APINavigatorItemType_ViewMapViewPointCylinderItem))
      {
        SelectButton.Enabled = true;
        mSelected = nItem;
      }
      else
      {
        SelectButton.Enabled = false;
        mSelected = null;
      }
    }
  }
}
