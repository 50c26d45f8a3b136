/*
 * Shows a dialog where the user picks a library part of one element type and marks which of its
 * parameters to use. The constructor creates two shell auto-complete COM objects and starts an
 * async load of the parts. PopulateTreeView then files each part under one of four root nodes,
 * using the backslash-separated FullName as the folder path. Picking a folder fills the icon list
 * from that node's Tag, and picking one icon sets mSelected and fetches its parameters once, which
 * PopulateParameterView lays out in groups. Both search boxes narrow their candidates by
 * case-insensitive substring and jump to an exact match. All async calls share one cancellation
 * token, which OnClosed cancels.
 */
#region Headers

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Resources;
using Grasshopper;
using Object = System.Object;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using PelbeRen;

#endregion

namespace ArchiCAD
{
    /// <summary>
    /// Selector dialog built on AC_Selector for AC_LibPart; mSelected holds the part that the
    /// Select button confirms.
    /// </summary>
    public class AC_LibPart_Selector : AC_Selector<AC_LibPart>
    {
        #region Fields

        /// <summary>
        /// One source shared by every async manager call in this form, so cancelling it in OnClosed
        /// reaches every pending load at once.
        /// </summary>
        private readonly CancellationTokenSource mCancellationToken;
        private readonly AC_Elem_Type mType;
        /// <summary>
        /// Stays null until GetLibParts gets a non-null result; PopulateTreeView reads it only
        /// after that point.
        /// </summary>
        private List<AC_LibPart> mLibParts;
        /// <summary>
        /// Set by the part search box's PreviewKeyDown and read by both TextChanged handlers. When
        /// it is false, the candidate list is left as it is.
        /// </summary>
        private bool doReloadData = true;
        /// <summary>
        /// These three fields are casts of the one COM object in autoCompleteLibparts, made in
        /// InitializeLibpartsAutoComplete.
        /// </summary>
        private NativeMethods.IAutoComplete iAutoCompleteLibparts;
        private NativeMethods.IAutoComplete2 iAutoCompleteLibparts2;
        private NativeMethods.IAutoCompleteDropDown iAutoCompleteLibpartsDropDown;

        private Object autoCompleteLibparts = null;
        /// <summary>
        /// Enumerated by the auto-complete object. It is rebuilt in PopulateTreeView and its
        /// contents are swapped in LibPartSearchBox_TextChanged.
        /// </summary>
        private CandidateList candidateListLibparts;
        /// <summary>
        /// Holds the name of every part placed in the tree, used as the unfiltered source for the
        /// part search.
        /// </summary>
        private List<String> autoCompleteLibpartsStrings;

        /// <summary>
        /// Parameter-side counterparts of the part auto-complete fields. They are created again on
        /// each PopulateParameterView call.
        /// </summary>
        private NativeMethods.IAutoComplete iAutoCompleteLibpartParams;
        private NativeMethods.IAutoComplete2 iAutoCompleteLibpartParams2;
        private NativeMethods.IAutoCompleteDropDown iAutoCompleteLibpartParamsDropDown;

        private Object autoCompleteLibpartParams = null;
        private CandidateList candidateListLibpartParams;
        private List<String> autoCompleteLibpartParamsStrings;
        /// <summary>
        /// True only when the control parameter's value is above zero. It decides whether check
        /// boxes are drawn, which icon set is used and the text colour.
        /// </summary>
        private bool parametersEnabled;

        #endregion

        #region Constructors

        /// <summary>
        /// The order of calls matters. InitializeComponent creates the tree's ImageList before
        /// CreateTreeViewImages fills it, and the COM objects must exist before the edit-control
        /// setup calls SetOptions and Init. GetLibParts is async void, so the constructor returns
        /// before any parts arrive.
        /// </summary>
        public AC_LibPart_Selector(AC_Elem_Type type, AC_LibPart libPart)
            : base(null, libPart, true)
        {
            mCancellationToken = new CancellationTokenSource();
            //Initialization
            InitializeComponent();
            CreateTreeViewImages();
            mType = type;
            mSelected = AC_Utility.Object.Clone(libPart);
            // Removed again in OnClosed and in the finalizer.
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChanged;
            InitializeLibpartsAutoComplete();
            InitializeLibpartParamsAutoComplete();
            InitializeLibpartsEditControl();
            InitializeLibpartParamsEditControl();

            GetLibParts();

            //Initialize form
            switch (mType)
            {
                case AC_Elem_Type.Object:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Object;
                    break;
                case AC_Elem_Type.Window:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Window;
                    break;
                case AC_Elem_Type.Door:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Door;
                    break;
                // For curtain wall frames and panels, the search box moves from x 98 to x 113 and
                // shrinks from 198 to 180 pixels wide.
                case AC_Elem_Type.CurtainWall_Frame:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_CW_Frame;
                    mLibPartSearchBox.Location = new Point(113, 11);
                    mLibPartSearchBox.Size = new Size(180, 20);
                    break;
                case AC_Elem_Type.CurtainWall_Panel:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_CW_Panel;
                    mLibPartSearchBox.Location = new Point(113, 11);
                    mLibPartSearchBox.Size = new Size(180, 20);
                    break;
                default:
                    // Only Object, Window, Door, CurtainWall_Frame and CurtainWall_Panel are
                    // accepted; any other type throws.
                    throw new Exception("Invalid element type");
            }
        }

        #endregion

        /// <summary>
        /// Detaches the library-change handler, as OnClosed does.
        /// </summary>
        ~AC_LibPart_Selector()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChanged;
        }

        #region Actions

        /// <summary>
        /// Hides the main splitter and shows the marquee while the parts load. A null result
        /// returns early, which leaves the wait indicator on screen and the tree empty.
        /// </summary>
        private async void GetLibParts()
        {
            mVerticalSplitter.Visible = false;
            mMainWaitIndicator.Visible = true;
            // The element type is passed to the manager as its Int32 value.
            var libParts = await AC_LibPartManager.Instance.GetLibPartsAsync((Int32)mType, mCancellationToken.Token);
            if (libParts == null)
                return;
            mLibParts = libParts;
            mHorizontalSplitter.Visible = true;
            mVerticalSplitter.Visible = true;
            // The tree is filled before the wait indicator is hidden.
            PopulateTreeView();
            mVerticalSplitter.Visible = true;
            mMainWaitIndicator.Visible = false;
        }

        /// <summary>
        /// When the library changes, mSelected becomes a clone of the type's default part. The tree
        /// and lists are not rebuilt here.
        /// </summary>
        private async void OnLibPartsChanged(object sender, EventArgs args)
        {
            var libPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync(mType, mCancellationToken.Token);
            if (libPart == null)
                return;
            mSelected = AC_Utility.Object.Clone(libPart);
        }

        /// <summary>
        /// The thread check and BeginInvoke go through the active Grasshopper canvas, not this
        /// form. A call from another thread is re-queued and returns at once.
        /// </summary>
        private void PopulateTreeView()
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(PopulateTreeView));
                return;
            }

            mLibPartTreeView.Nodes.Clear();
            autoCompleteLibpartsStrings = new List<String>();

            // Each root node uses its resource text as both key and label. Image indices 3, 4, 5
            // and 2 refer to the order set in CreateTreeViewImages.
            var embeddedNode = mLibPartTreeView.Nodes.Add(Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text, Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text, 3, 3);
            var linkedNode = mLibPartTreeView.Nodes.Add(Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text, Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text, 4, 4);
            var bimCloudNode = mLibPartTreeView.Nodes.Add(Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text, Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text, 5, 5);
            var builtInNode = mLibPartTreeView.Nodes.Add(Resources.Resources.LibraryPart_Selector_Built_In_Libraries, Resources.Resources.LibraryPart_Selector_Built_In_Libraries, 2, 2);

            // Local parts go under the linked node, Library under embedded, BuiltIn under built-in
            // and Server under the BIMcloud node. A part of any other category is left out of both
            // the tree and the auto-complete list.
            foreach (AC_LibPart libPart in mLibParts)
            {
                string path = libPart.FullName;
                switch (libPart.Category)
                {
                    case (Int32)AC_LibPartCategory.Local:
                        InsertToTree(linkedNode, path, libPart, autoCompleteLibpartsStrings);
                        break;
                    case (Int32)AC_LibPartCategory.Library:
                        InsertToTree(embeddedNode, path, libPart, autoCompleteLibpartsStrings);
                        break;
                    case (Int32)AC_LibPartCategory.BuiltIn:
                        InsertToTree(builtInNode, path, libPart, autoCompleteLibpartsStrings);
                        break;
                    case (Int32)AC_LibPartCategory.Server:
                        InsertToTree(bimCloudNode, path, libPart, autoCompleteLibpartsStrings);
                        break;
                }
            }

            //Select the currently selected one
            var node = GetLibPartNode(mSelected.Name);
            if (node != null)
            {
                mLibPartTreeView.SelectedNode = node;
                node.EnsureVisible();
                node.Expand();
            }

            // Builds a new candidate list from the collected names and binds it to the part search
            // box again.
            candidateListLibparts=new CandidateList(autoCompleteLibpartsStrings.ToArray());
            ComTypes.IEnumString target = (ComTypes.IEnumString)candidateListLibparts;
            iAutoCompleteLibparts2.Init(new HandleRef(mLibPartSearchBox, mLibPartSearchBox.Handle),
                target, String.Empty, String.Empty);
        }

        /// <summary>
        /// Refills the icon list from the List&lt;AC_LibPart&gt; in the node's Tag. Exactly one
        /// image is added per part (its icon, or the fallback when the icon is null or rejected),
        /// so image index i always matches part i.
        /// </summary>
        private void PopulateListView(TreeNode node, String toSelect)
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() => { PopulateListView(node, toSelect); }));
                return;
            }
            // Both the items and their images are cleared, so the indices start again at zero.
            mLibPartListView.Clear();
            mLibPartListView.LargeImageList.Images.Clear();
            if (node != null && node.Tag != null)
            {
                var libParts = (List<AC_LibPart>)node.Tag;
                for (Int32 i = 0; i < libParts.Count; i++)
                {
                    AC_LibPart lp = libParts[i];
                    if (lp.Icon != null)
                    {
                        try
                        {
                            mLibPartListView.LargeImageList.Images.Add(lp.Icon);
                        }
                        catch (Exception)
                        {
                            mLibPartListView.LargeImageList.Images.Add(ImageResources.ACObjectLarge);
                        }
                    }
                    else
                    {
                        mLibPartListView.LargeImageList.Images.Add(ImageResources.ACObjectLarge);
                    }

                    var item = mLibPartListView.Items.Add(lp.Name);
                    item.ImageIndex = i;
                    // Where the list's part equals mSelected, the item carries the mSelected
                    // instance itself, so parameters and check states already loaded on it are
                    // kept.
                    item.Tag = lp.Equals(mSelected) ? mSelected : lp;
                    // Selecting the item raises ItemSelectionChanged, which loads and shows that
                    // part's parameters.
                    if (lp.Name.Equals(toSelect))
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }
            }
        }

        /// <summary>
        /// The order of the images fixes their indices: 0 plain folder, 1 grey folder, 2 built-in
        /// root, 3 embedded root, 4 linked root, 5 server root.
        /// </summary>
        private void CreateTreeViewImages()
        {
            mLibPartTreeView.ImageList.Images.Add(ImageResources.Common_Folder_Normal);
            mLibPartTreeView.ImageList.Images.Add(ImageResources.Common_Folder_Grey);
            mLibPartTreeView.ImageList.Images.Add(ImageResources.LibPart_Selector_BuiltInLibraries);
            mLibPartTreeView.ImageList.Images.Add(ImageResources.LibPart_Selector_EmbeddedLibraries);
            mLibPartTreeView.ImageList.Images.Add(ImageResources.LibPart_Selector_LinkedLibraries);
            mLibPartTreeView.ImageList.Images.Add(ImageResources.LibPart_Selector_TWServerLibraries);
        }
        /// <summary>
        /// Walks the path one backslash segment at a time. For "Doors\Wood\Door 1", it adds or
        /// reuses the folder "Doors", recurses with "Wood\Door 1", then "Wood", then "Door 1". With
        /// one segment left, the part is appended to the current node's Tag list.
        /// </summary>
        private void InsertToTree(TreeNode parent, String path, AC_LibPart libPart, List<String> autoCompleteStrings)
        {
            var pathSeparators = path.Split(new char[] { '\\' });
            if (pathSeparators.Length > 1)
            {
                String newPath = path.Substring(pathSeparators[0].Length + 1);
                // Folder nodes are keyed by segment name, so parts that share a folder reuse the
                // same node. Folders under a built-in root get the grey image (index 1).
                if (!parent.Nodes.ContainsKey(pathSeparators[0]))
                {
                    var childFolder = new TreeNode
                    {
                        Text = pathSeparators[0],
                        Name = pathSeparators[0],
                        ImageIndex = libPart.Category == (Int32)AC_LibPartCategory.BuiltIn ? 1 : 0,
                        SelectedImageIndex = libPart.Category == (Int32)AC_LibPartCategory.BuiltIn ? 1 : 0
                    };
                    parent.Nodes.Add(childFolder);
                    InsertToTree(childFolder, newPath, libPart, autoCompleteStrings);
                }
                else
                {
                    InsertToTree(parent.Nodes[pathSeparators[0]], newPath, libPart, autoCompleteStrings);
                }
            }

            // Only the last segment stores the part. A path with no backslash puts the part
            // directly on the root node's Tag. The part's Name, not the path segment, goes into
            // the auto-complete list.
            if (pathSeparators.Length == 1)
            {
                if (parent.Tag == null)
                    parent.Tag = new List<AC_LibPart> { libPart };
                else
                    ((List<AC_LibPart>)parent.Tag).Add(libPart);

                autoCompleteStrings.Add(libPart.Name);
            }
        }

        /// <summary>
        /// Adds node and then its descendants depth-first, in preorder.
        /// </summary>
        private void GetAllNodes(TreeNode node, List<TreeNode> nodes)
        {
            nodes.Add(node);
            foreach (TreeNode n in node.Nodes)
                GetAllNodes(n, nodes);
        }

        /// <summary>
        /// Returns the first folder whose Tag list holds a part with this exact, case-sensitive
        /// name, or null. If a name appears in several folders, the root order (embedded, linked,
        /// server, built-in) decides which one is found.
        /// </summary>
        private TreeNode GetLibPartNode(String name)
        {
            var allNodes = new List<TreeNode>();
            foreach (TreeNode node in mLibPartTreeView.Nodes)
                GetAllNodes(node, allNodes);
            return allNodes.FirstOrDefault(node => node.Tag != null && ((List<AC_LibPart>)node.Tag).Any(libPart => libPart.Name.Equals(name)));
        }

        /// <summary>
        /// Passes the current part's name so it is highlighted if it lives in the chosen folder.
        /// </summary>
        private void LibPartTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            PopulateListView(e.Node, mSelected != null ? mSelected.Name : String.Empty);
        }

        /// <summary>
        /// Wired to ItemSelectionChanged, so it also runs when an item is deselected. It acts only
        /// when exactly one item is selected.
        /// </summary>
        private async void LibPartListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItems = mLibPartListView.SelectedItems;
            if (selectedItems.Count == 1)
            {
                mSelected = (AC_LibPart)selectedItems[0].Tag;
                // Parameters are fetched only when the part has none yet, so each part is loaded
                // once and then served from its own list.
                if (mSelected.Parameters.Count == 0)
                {
                    ParametersView_HideParams(true);
                    // Keeps the part that started the fetch, because mSelected can change while
                    // awaiting.
                    var libPart = mSelected;
                    var parameters = await AC_LibPartManager.Instance.GetLibPartParamsAsync(libPart, mCancellationToken.Token);
                    // A null result returns with the wait indicator still showing.
                    if (parameters == null)
                        return;
                    // Adds the results only if the list is still empty, so two overlapping fetches
                    // for one part don't add the parameters twice.
                    if (libPart.Parameters.Count == 0)
                        libPart.Parameters.AddRange(parameters);
                    // If another part was selected during the await, the stale parameters are
                    // stored on their own part but not shown.
                    if (!ReferenceEquals(libPart, mSelected))
                        return;
                    PopulateParameterView();
                }
                else
                {
                    PopulateParameterView();
                }
            }
            else
            {
                // With zero or several items selected, the parameters are hidden without a
                // progress bar, which also disables Select.
                ParametersView_HideParams(false);
            }
        }

        /// <summary>
        /// Select is enabled only while a parameter list is visible. It is always paired with
        /// ParametersView_HideParams.
        /// </summary>
        private void ParametersView_ShowParams()
        {
            mParameterSearchBox.Enabled = true;
            mParametersView.Visible = true;
            mParameterWaitIndicator.Visible = false;
            infoPictureBox.Visible = true;
            mInfoLabel.Visible = true;
            mSelectButton.Enabled = true;
        }

        private void ParametersView_HideParams(Boolean showProgressBar)
        {
            mParametersView.Items.Clear();
            mParameterSearchBox.Enabled = false;
            mParametersView.Visible = false;
            mParameterWaitIndicator.Visible = showProgressBar;
            infoPictureBox.Visible = false;
            mInfoLabel.Visible = false;
            mSelectButton.Enabled = false;
        }

        /// <summary>
        /// Column headers are drawn normally, because OwnerDraw is on for the whole list.
        /// </summary>
        private void ParametersView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs args)
        {
            args.DrawDefault = true;
        }
        /// <summary>
        /// Only the check and type columns get special drawing. When parametersEnabled is false,
        /// the check column is marked not to draw by default and this handler paints nothing there,
        /// so the boxes don't appear.
        /// </summary>
        private void ParametersView_DrawSubItem(object sender, DrawListViewSubItemEventArgs args)
        {
            if (args.Header != LibraryType && args.Header != LibraryCheck)
            {
                args.DrawDefault = true;
                return;
            }

            if (args.Header == LibraryCheck)
            {
                if (parametersEnabled)
                {
                    args.DrawDefault = true;
                }
                else
                {
                    args.DrawDefault = false;
                }
                return;
            }

            // Centres an 18x16 icon in the cell. For bounds X 150, width 38, Y 20, height 17, it
            // gets x = 150 + 19 - 9 = 160 and y = 20 + 8 - 8 = 20.
            Rectangle rect = new Rectangle(args.Bounds.X + (args.Bounds.Width / 2) - 9, args.Bounds.Y + (args.Bounds.Height / 2) - 8, 18, 16);
            var param = (AC_LibParam)args.Item.Tag;
            if (param != null)
            {
                // Type ids 5, 6, 7, 14, 15 and any id not listed here leave the type cell empty.
                // The rest pick the enabled or disabled icon variant.
                switch (param.TypeId)
                {
                    case 1:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_int : ImageResources.par_int_disabled, rect);
                        break;
                    case 2:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_len : ImageResources.par_len_disabled, rect);
                        break;
                    case 3:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_ang : ImageResources.par_ang_disabled, rect);
                        break;
                    case 4:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_real : ImageResources.par_real_disabled, rect);
                        break;
                    case 5:
                    case 6:
                    case 7:
                    case 14:
                    case 15:
                        break;
                    case 8:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_line : ImageResources.par_line_disabled, rect);
                        break;
                    case 9:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_mat : ImageResources.par_mat_disabled, rect);
                        break;
                    case 10:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_fill : ImageResources.par_fill_disabled, rect);
                        break;
                    case 11:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_pen : ImageResources.par_pen_disabled, rect);
                        break;
                    case 12:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_text : ImageResources.par_text_disabled, rect);
                        break;
                    case 13:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_bool : ImageResources.par_bool_disabled, rect);
                        break;
                    case 16:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_bmat : ImageResources.par_bmat_disabled, rect);
                        break;
                    case 17:
                        args.Graphics.DrawImage(this.parametersEnabled ? ImageResources.par_profil : ImageResources.par_profil_disabled, rect);
                        break;
                }
            }
        }
        /// <summary>
        /// Column 2 is LibraryType, from the order in Columns.AddRange. A drag below 20 pixels is
        /// cancelled.
        /// </summary>
        private void ParametersView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs args)
        {
            if (args.ColumnIndex == 2 && args.NewWidth < 20)
            {
                args.Cancel = true;
            }
        }
        /// <summary>
        /// Sets the type column back to 20 pixels if it ended up narrower anyway.
        /// </summary>
        private void ParametersView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs args)
        {
            if (args.ColumnIndex == 2 && mParametersView.Columns[args.ColumnIndex].Width < 20)
            {
                mParametersView.Columns[args.ColumnIndex].Width = 20;
            }
        }

        /// <summary>
        /// Copies the new check state onto the parameter in the row's Tag, which belongs to
        /// mSelected's list, so the choice stays with the part. Indeterminate changes nothing.
        /// </summary>
        private void ParametersView_ItemCheck(object sender, ItemCheckEventArgs args)
        {
            AC_LibParam param = (AC_LibParam)mParametersView.Items[args.Index].Tag;
            if (args.NewValue == CheckState.Checked)
            {
                param.IsChecked = true;
            }
            if (args.NewValue == CheckState.Unchecked)
            {
                param.IsChecked = false;
            }
        }
        /// <summary>
        /// Rebuilds the parameter list from mSelected. It starts with parametersEnabled false and a
        /// "General" group, and each Section parameter after that opens a new group for the items
        /// that follow it.
        /// </summary>
        private void PopulateParameterView()
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(PopulateParameterView));
                return;
            }

            parametersEnabled = false;
            mParametersView.Items.Clear();
            autoCompleteLibpartParamsStrings = new List<String>();
            mParameterSearchBox.Text = String.Empty;
            mInfoLabel.Text = Resources.Resources.LibraryPart_Selector_Info_B;
            infoPictureBox.Image = ImageResources.InfoIcon;
            ListViewGroup group = new ListViewGroup(Resources.Resources.ACLibPartSelector_PopulateParameterView_General, HorizontalAlignment.Center);
            mParametersView.Groups.Add(group);
            foreach (AC_LibParam param in mSelected.Parameters)
            {
                // The control parameter is not listed as a row. Its value, parsed as a Double and
                // compared with zero, sets parametersEnabled and the matching info text and icon.
                if (param.Name == Resources.Resources.AC_Base_LibPart_Control_Param)
                {
                    this.parametersEnabled = Double.Parse(param.Value.ToString()) > 0;
                    this.mInfoLabel.Text = this.parametersEnabled ? Resources.Resources.LibraryPart_Selector_Info_A : Resources.Resources.LibraryPart_Selector_Info_B;
                    this.infoPictureBox.Image = this.parametersEnabled ? ImageResources.WarningIcon : ImageResources.InfoIcon;
                }
                else if ((param.Flags & (Int32)LibPart_ParamFlag.API_ParFlg_Hidden) == 0 && (param.Flags & (Int32)LibPart_ParamFlag.API_ParFlg_Disabled) == 0)
                {
                    if (param.TypeId == (Int32)AC_LibParamType.Section)
                    {

                        group = new ListViewGroup(param.NameDescription, HorizontalAlignment.Center);
                        mParametersView.Groups.Add(group);
                    }
                    else if (param.TypeId != (Int32)AC_LibParamType.Tooltip)
                    {
                        // The item's own text stays empty for the check column. Its sub-items are
                        // the description, an empty cell for the drawn type icon, and the variable
                        // name.
                        ListViewItem item = new ListViewItem
                        {
                            Group = group,
                            Checked = param.IsChecked,
                            SubItems = { param.NameDescription, String.Empty, param.Name },
                            Tag = param
                        };
                        autoCompleteLibpartParamsStrings.Add(param.NameDescription);
                        mParametersView.Items.Add(item);
                    }
                }
            }
            // Text is grey while parameters are disabled.
            mParametersView.ForeColor = parametersEnabled ? Color.Black : Color.Gray;

            candidateListLibpartParams = new CandidateList(autoCompleteLibpartParamsStrings.ToArray());
            var target = (ComTypes.IEnumString)candidateListLibpartParams;

            // Creates a new auto-complete COM object and binds it to the candidate list built just
            // above, replacing the one used for the previous part.
            InitializeLibpartParamsAutoComplete();
            InitializeLibpartParamsEditControl();

            iAutoCompleteLibpartParams2.Init(new HandleRef(mParameterSearchBox, mParameterSearchBox.Handle),
                target, String.Empty, String.Empty);

            ParametersView_ShowParams();
        }
        #endregion

        /// <summary>
        /// Switches the WinForms auto-complete mode to Suggest, sets the shell object's option
        /// flags, then binds it to the text box's window handle. At constructor time
        /// candidateListLibparts is still null; PopulateTreeView binds it again with real data.
        /// </summary>
        private void InitializeLibpartsEditControl()
        {
            mLibPartSearchBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            iAutoCompleteLibparts2.SetOptions(273u);

            ComTypes.IEnumString target;
            target = candidateListLibparts;
            iAutoCompleteLibparts2.Init(
                    new HandleRef(mLibPartSearchBox, mLibPartSearchBox.Handle),
                    target,
                    String.Empty,
                    String.Empty);

        }

        /// <summary>
        /// Same setup for the parameter search box, with its own option flag value.
        /// </summary>
        private void InitializeLibpartParamsEditControl()
        {
            mParameterSearchBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            iAutoCompleteLibpartParams2.SetOptions(305u);
            

            ComTypes.IEnumString target;
            target = candidateListLibpartParams;
            iAutoCompleteLibpartParams2.Init(
                    new HandleRef(mParameterSearchBox, mParameterSearchBox.Handle),
                    target,
                    String.Empty,
                    String.Empty);
            

        }

        /// <summary>
        /// Creates the shell auto-complete COM object from its fixed class id. The three casts
        /// query different interfaces of that one object.
        /// </summary>
        private void InitializeLibpartsAutoComplete()
        {
            Type CLSID_AutoComplete = Type.GetTypeFromCLSID(new Guid("{00BB2763-6A77-11D0-A535-00C04FD7D062}"));
            autoCompleteLibparts = Activator.CreateInstance(CLSID_AutoComplete);
            iAutoCompleteLibparts = (NativeMethods.IAutoComplete)autoCompleteLibparts;
            iAutoCompleteLibparts2 = (NativeMethods.IAutoComplete2)autoCompleteLibparts;
            iAutoCompleteLibpartsDropDown = (NativeMethods.IAutoCompleteDropDown)autoCompleteLibparts;
        }

        private void InitializeLibpartParamsAutoComplete()
        {
            Type CLSID_AutoComplete = Type.GetTypeFromCLSID(new Guid("{00BB2763-6A77-11D0-A535-00C04FD7D062}"));
            autoCompleteLibpartParams = Activator.CreateInstance(CLSID_AutoComplete);
            iAutoCompleteLibpartParams = (NativeMethods.IAutoComplete)autoCompleteLibpartParams;
            iAutoCompleteLibpartParams2 = (NativeMethods.IAutoComplete2)autoCompleteLibpartParams;
            iAutoCompleteLibpartParamsDropDown = (NativeMethods.IAutoCompleteDropDown)autoCompleteLibpartParams;
        }
        /// <summary>
        /// An empty text does nothing. If GetDropDownStatus throws, the handler returns without
        /// filtering.
        /// </summary>
        private void ParameterSearchBox_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(mParameterSearchBox.Text)) return;


            UInt32 dropDownStatus = 0;
            StringBuilder str;
            try
            {
                iAutoCompleteLibpartParamsDropDown.GetDropDownStatus(out dropDownStatus, out str);
            }
            catch (Exception)
            {
                return;
            }

            if (str == null)
            {
                str = new StringBuilder(mParameterSearchBox.Text);
            }

            // Case-insensitive substring match; "wid" matches both "Width" and "Frame Width".
            List<string> strings = new List<string>();
            for (int i=0; i<autoCompleteLibpartParamsStrings.Count; i++)
            {
                if (autoCompleteLibpartParamsStrings[i].ToLower().Contains(mParameterSearchBox.Text.ToLower()))
                {
                    strings.Add(autoCompleteLibpartParamsStrings[i]);
                }
            }

            // Replacing the list and resetting the enumerator makes the drop-down read the
            // filtered candidates again. This is skipped when doReloadData is false.
            if (doReloadData)
            {
                candidateListLibpartParams.ReplaceCandidateList(strings.ToArray());
                iAutoCompleteLibpartParamsDropDown.ResetEnumerator();
            }
            foreach(string item in strings)
            {
                // When the typed text equals a candidate exactly (case-sensitive), every parameter
                // row with that description is selected and scrolled into view.
                if (item.Equals(mParameterSearchBox.Text))
                {
                     foreach (ListViewItem lvItem in mParametersView.Items)
                    {
                        AC_LibParam param = (AC_LibParam)lvItem.Tag;
                        if (param.NameDescription.Equals(item))
                        {
                            lvItem.Selected = true; lvItem.EnsureVisible(); 
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Only the part search box reports keys here. Up and Down move through the drop-down,
        /// which changes the text, so they stop TextChanged from replacing the list being browsed.
        /// </summary>
        private void LibPartSearchBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                doReloadData = false;
            }
            else
            {
                doReloadData = true;
            }
        }
        /// <summary>
        /// Same filtering as the parameter search, run over part names.
        /// </summary>
        private void LibPartSearchBox_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(mLibPartSearchBox.Text)) return;

            UInt32 dropDownStatus = 0;
            StringBuilder str;
            try
            {
                iAutoCompleteLibpartsDropDown.GetDropDownStatus(out dropDownStatus, out str);
            }
            catch (Exception)
            {
                return;
            }

            if (str == null)
            {
                str = new StringBuilder(mLibPartSearchBox.Text);
            }

            List<string> strings = new List<string>();
            for (int i=0; i<autoCompleteLibpartsStrings.Count;i++)
            {
                if (autoCompleteLibpartsStrings[i].ToLower().Contains(mLibPartSearchBox.Text.ToLower()))
                {
                    strings.Add(autoCompleteLibpartsStrings[i]);
                }
            }      

            if (doReloadData)
            {
                candidateListLibparts.ReplaceCandidateList(strings.ToArray());
                iAutoCompleteLibpartsDropDown.ResetEnumerator();
            }
            foreach (string item in strings)
            {
                // An exact name match scrolls to the folder holding the part and fills the icon
                // list with the part selected, which in turn loads its parameters. The tree node
                // itself is not selected.
                if (item.Equals(mLibPartSearchBox.Text))
                {
                    TreeNode treeNode = GetLibPartNode(item);
                    if (treeNode != null)
                    {
                        treeNode.EnsureVisible();
                        PopulateListView(treeNode, item);
                    }
                }
            }

        }

        /// <summary>
        /// Cancels the shared token, which every pending manager call received, and stops listening
        /// for library changes.
        /// </summary>
        private void OnClosed(object sender, EventArgs eventArgs)
        {
            mCancellationToken.Cancel();
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChanged;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.SplitContainer mVerticalSplitter;
        private System.Windows.Forms.SplitContainer mHorizontalSplitter;
        private System.Windows.Forms.TextBox mParameterSearchBox;
        private System.Windows.Forms.Label mParameterSearchLabel;
        private System.Windows.Forms.Label mLibPartSearchLabel;
        private System.Windows.Forms.TextBox mLibPartSearchBox;
        private System.Windows.Forms.ListView mParametersView;
        /// <summary>
        /// The columns are added in the order LibraryCheck, LibraryName, LibraryType, VariableName,
        /// so LibraryType has index 2.
        /// </summary>
        private System.Windows.Forms.ColumnHeader LibraryCheck;
        private System.Windows.Forms.ColumnHeader LibraryType;
        private System.Windows.Forms.ColumnHeader VariableName;
        private System.Windows.Forms.ColumnHeader LibraryName;
        private System.Windows.Forms.TreeView mLibPartTreeView;
        private System.Windows.Forms.ListView mLibPartListView;

        private System.Windows.Forms.Button mSelectButton;
        private System.Windows.Forms.Button mCancelButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both progress bars use marquee style. One covers the parameter load and the other covers
        /// the initial part load.
        /// </summary>
        private System.Windows.Forms.ProgressBar mParameterWaitIndicator;
        private System.Windows.Forms.ProgressBar mMainWaitIndicator;

        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.Label mInfoLabel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mVerticalSplitter = new System.Windows.Forms.SplitContainer();
            this.mHorizontalSplitter = new System.Windows.Forms.SplitContainer();
            this.mLibPartTreeView = new System.Windows.Forms.TreeView();
            this.mLibPartSearchLabel = new System.Windows.Forms.Label();
            this.mLibPartSearchBox = new System.Windows.Forms.TextBox();
            this.mLibPartListView = new System.Windows.Forms.ListView();
            this.mParametersView = new System.Windows.Forms.ListView();
            this.LibraryCheck = new System.Windows.Forms.ColumnHeader();
            this.LibraryName = new System.Windows.Forms.ColumnHeader();
            this.LibraryType = new System.Windows.Forms.ColumnHeader();
            this.VariableName = new System.Windows.Forms.ColumnHeader();
            this.mParameterSearchLabel = new System.Windows.Forms.Label();
            this.mParameterSearchBox = new System.Windows.Forms.TextBox();
            this.mSelectButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mParameterWaitIndicator = new System.Windows.Forms.ProgressBar();
            this.mMainWaitIndicator = new System.Windows.Forms.ProgressBar();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.mInfoLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mVerticalSplitter)).BeginInit();
            this.mVerticalSplitter.Panel1.SuspendLayout();
            this.mVerticalSplitter.Panel2.SuspendLayout();
            this.mVerticalSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mHorizontalSplitter)).BeginInit();
            this.mHorizontalSplitter.Panel1.SuspendLayout();
            this.mHorizontalSplitter.Panel2.SuspendLayout();
            this.mHorizontalSplitter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mVerticalSplitter
            // 
            this.mVerticalSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mVerticalSplitter.Location = new System.Drawing.Point(5, 0);
            this.mVerticalSplitter.Name = "splitContainer1";
            // 
            // mVerticalSplitter.Panel1
            // 
            this.mVerticalSplitter.Panel1.Controls.Add(this.mHorizontalSplitter);
            this.mVerticalSplitter.Panel1MinSize = 250;
            // 
            // mVerticalSplitter.Panel2
            // 
            this.mVerticalSplitter.Panel2.Controls.Add(this.mParameterWaitIndicator);
            this.mVerticalSplitter.Panel2.Controls.Add(this.mParametersView);
            this.mVerticalSplitter.Panel2.Controls.Add(this.mParameterSearchLabel);
            this.mVerticalSplitter.Panel2.Controls.Add(this.mParameterSearchBox);
            this.mVerticalSplitter.Panel2MinSize = 250;
            this.mVerticalSplitter.Size = new System.Drawing.Size(710, 465);
            this.mVerticalSplitter.SplitterDistance = 350;
            this.mVerticalSplitter.TabIndex = 0;
            this.mVerticalSplitter.Visible = false;
            // 
            // mHorizontalSplitter
            // 
            this.mHorizontalSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHorizontalSplitter.Location = new System.Drawing.Point(0, 0);
            this.mHorizontalSplitter.Name = "splitContainer2";
            this.mHorizontalSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mHorizontalSplitter.Panel1
            // 
            this.mHorizontalSplitter.Panel1.Controls.Add(this.mLibPartTreeView);
            this.mHorizontalSplitter.Panel1.Controls.Add(this.mLibPartSearchLabel);
            this.mHorizontalSplitter.Panel1.Controls.Add(this.mLibPartSearchBox);
            this.mHorizontalSplitter.Panel1MinSize = 200;
            // 
            // mHorizontalSplitter.Panel2
            // 
            this.mHorizontalSplitter.Panel2.Controls.Add(this.mLibPartListView);
            this.mHorizontalSplitter.Panel2MinSize = 150;
            this.mHorizontalSplitter.Size = new System.Drawing.Size(296, 462);
            this.mHorizontalSplitter.SplitterDistance = 265;
            this.mHorizontalSplitter.TabIndex = 0;
            // 
            // mLibPartTreeView
            // 
            this.mLibPartTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLibPartTreeView.Location = new System.Drawing.Point(0, 38);
            this.mLibPartTreeView.Name = "mLibPartTreeView";
            this.mLibPartTreeView.Size = new System.Drawing.Size(296, 222);
            this.mLibPartTreeView.TabIndex = 2;
            this.mLibPartTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LibPartTreeView_AfterSelect);
            this.mLibPartTreeView.HideSelection = false;
            this.mLibPartTreeView.ImageList = new ImageList();
            // 
            // mLibPartSearchLabel
            // 
            this.mLibPartSearchLabel.AutoSize = true;
            this.mLibPartSearchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mLibPartSearchLabel.Location = new System.Drawing.Point(3, 13);
            this.mLibPartSearchLabel.Name = "mLibPartSearchLabel";
            this.mLibPartSearchLabel.Size = new System.Drawing.Size(89, 15);
            this.mLibPartSearchLabel.TabIndex = 1;
            this.mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Object;
            // 
            // mLibPartSearchBox
            // 
            this.mLibPartSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mLibPartSearchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.mLibPartSearchBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.mLibPartSearchBox.AutoCompleteCustomSource = new System.Windows.Forms.AutoCompleteStringCollection();
            this.mLibPartSearchBox.Location = new System.Drawing.Point(98, 11);
            this.mLibPartSearchBox.Name = "mLibPartSearchBox";
            this.mLibPartSearchBox.Size = new System.Drawing.Size(198, 20);
            this.mLibPartSearchBox.TabIndex = 0;
            this.mLibPartSearchBox.TextChanged += new System.EventHandler(this.LibPartSearchBox_TextChanged);
            this.mLibPartSearchBox.PreviewKeyDown += LibPartSearchBox_PreviewKeyDown;
            // 
            // mLibPartListView
            // 
            this.mLibPartListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLibPartListView.Location = new System.Drawing.Point(0, 0);
            this.mLibPartListView.Name = "mLibPartListView";
            this.mLibPartListView.Size = new System.Drawing.Size(330, 233);
            this.mLibPartListView.TabIndex = 0;
            this.mLibPartListView.HideSelection = false;
            this.mLibPartListView.UseCompatibleStateImageBehavior = false;
            this.mLibPartListView.LargeImageList = new ImageList();
            this.mLibPartListView.LargeImageList.ImageSize = new Size(64, 64);
            this.mLibPartListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.LibPartListView_SelectedIndexChanged);
            // 
            // mParametersView
            // 
            this.mParametersView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mParametersView.CheckBoxes = true;
            this.mParametersView.Columns.AddRange(new ColumnHeader[] { this.LibraryCheck, this.LibraryName, this.LibraryType, this.VariableName });
            this.mParametersView.FullRowSelect = true;
            this.mParametersView.HideSelection = false;
            this.mParametersView.Location = new System.Drawing.Point(0, 38);
            this.mParametersView.MultiSelect = false;
            this.mParametersView.OwnerDraw = true;
            this.mParametersView.Name = "mParametersView";
            this.mParametersView.Size = new System.Drawing.Size(339, 427);
            this.mParametersView.TabIndex = 2;
            this.mParametersView.UseCompatibleStateImageBehavior = false;
            this.mParametersView.View = System.Windows.Forms.View.Details;
            this.mParametersView.DrawSubItem += ParametersView_DrawSubItem;
            this.mParametersView.DrawColumnHeader += ParametersView_DrawColumnHeader;
            this.mParametersView.ColumnWidthChanging += ParametersView_ColumnWidthChanging;
            this.mParametersView.ColumnWidthChanged += ParametersView_ColumnWidthChanged;
            this.mParametersView.ItemCheck += ParametersView_ItemCheck;
            // 
            // LibraryCheck
            // 
            this.LibraryCheck.Text = "";
            this.LibraryCheck.Width = 22;
            // 
            // LibraryName
            // 
            this.LibraryName.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Name;
            this.LibraryName.Width = 140;
            // 
            // LibraryType
            // 
            this.LibraryType.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Type;
            this.LibraryType.Width = 38;
            // 
            // VariableName
            // 
            this.VariableName.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Variable_Name;
            this.VariableName.Width = 110;
            // 
            // mParameterSearchLabel
            // 
            this.mParameterSearchLabel.AutoSize = true;
            this.mParameterSearchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mParameterSearchLabel.Location = new System.Drawing.Point(3, 13);
            this.mParameterSearchLabel.Name = "mParameterSearchLabel";
            this.mParameterSearchLabel.Size = new System.Drawing.Size(110, 15);
            this.mParameterSearchLabel.TabIndex = 1;
            this.mParameterSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Parameter_;
            // 
            // mParameterSearchBox
            // 
            this.mParameterSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mParameterSearchBox.Location = new System.Drawing.Point(118, 11);
            this.mParameterSearchBox.Name = "mParameterSearchBox";
            this.mParameterSearchBox.Size = new System.Drawing.Size(221, 20);
            this.mParameterSearchBox.TabIndex = 0;
            this.mParameterSearchBox.TextChanged += new System.EventHandler(this.ParameterSearchBox_TextChanged);
            // 
            // mSelectButton
            // 
            this.mSelectButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mSelectButton.Location = new System.Drawing.Point(620, 503);
            this.mSelectButton.Name = "mSelectButton";
            this.mSelectButton.Size = new System.Drawing.Size(75, 23);
            this.mSelectButton.TabIndex = 1;
            this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
            this.mSelectButton.UseVisualStyleBackColor = true;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += new System.EventHandler(this.OnSelectButtonClick);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(540, 503);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // mParameterWaitIndicator
            // 
            this.mParameterWaitIndicator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mParameterWaitIndicator.Location = new System.Drawing.Point(95, 250);
            this.mParameterWaitIndicator.MarqueeAnimationSpeed = 10;
            this.mParameterWaitIndicator.Name = "mParameterWaitIndicator";
            this.mParameterWaitIndicator.Size = new System.Drawing.Size(161, 10);
            this.mParameterWaitIndicator.Style = ProgressBarStyle.Marquee;
            this.mParameterWaitIndicator.TabIndex = 3;
            // 
            // mMainWaitIndicator
            // 
            this.mMainWaitIndicator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mMainWaitIndicator.Location = new System.Drawing.Point(230, 250);
            this.mMainWaitIndicator.MarqueeAnimationSpeed = 10;
            this.mMainWaitIndicator.Name = "mMainWaitIndicator";
            this.mMainWaitIndicator.Size = new System.Drawing.Size(250, 10);
            this.mMainWaitIndicator.Style = ProgressBarStyle.Marquee;
            this.mMainWaitIndicator.TabIndex = 3;
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infoPictureBox.Image = Resources.ImageResources.InfoIcon;
            this.infoPictureBox.Location = new System.Drawing.Point(5, 470);
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.Size = new System.Drawing.Size(16, 16);
            this.infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.infoPictureBox.Visible = false;
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mInfoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mInfoLabel.Location = new System.Drawing.Point(25, 470);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(650, 30);
            this.mInfoLabel.Text = Resources.Resources.LibraryPart_Selector_Info_A;
            this.mInfoLabel.Visible = false;
            // 
            // AC_LibPart_Selector
            // 
            this.AcceptButton = this.mSelectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.AcceptButton = this.mSelectButton;
            this.Size = new System.Drawing.Size(720, 575);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mSelectButton);
            this.Controls.Add(this.mVerticalSplitter);
            this.Controls.Add(this.mMainWaitIndicator);
            this.Controls.Add(this.infoPictureBox);
            this.Controls.Add(this.mInfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(720, 575);
            this.Name = "ACLibPartSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Select_ARCHICAD_Library_Part;
            this.Load += new System.EventHandler(this.OnLoad);
            this.Deactivate += new System.EventHandler(this.OnDeactivate);
            this.Closed += new System.EventHandler(this.OnClosed);
            this.mVerticalSplitter.Panel1.ResumeLayout(false);
            this.mVerticalSplitter.Panel2.ResumeLayout(false);
            this.mVerticalSplitter.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mVerticalSplitter)).EndInit();
            this.mVerticalSplitter.ResumeLayout(false);
            this.mHorizontalSplitter.Panel1.ResumeLayout(false);
            this.mHorizontalSplitter.Panel1.PerformLayout();
            this.mHorizontalSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mHorizontalSplitter)).EndInit();
            this.mHorizontalSplitter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
