/*
 * Shows a dialog for picking a library part of one element type and ticking which of its
 * parameters to use. The constructor starts an asynchronous fetch through ArchiCADLibPartManager.
 * The fetch callback builds one icon per part in mLibParts order; PopulateTreeView then files each
 * part under one of four root nodes by category and folder path, keeping the parts in each folder
 * node's Tag. Choosing a tree node fills the part list from that Tag, and choosing a list item
 * fetches that part's parameters on demand, which PopulateParameterView shows in groups with check
 * boxes bound to each ParameterDataManaged. Each of the two search boxes drives its own COM
 * autocomplete object whose candidates are narrowed as the user types, and the caller reads
 * SelectedLibPart after Select closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using PelbeRen.Resources;
using GrassHopperConnection;
using Grasshopper;

namespace PelbeRen
{
	/// <summary>
	/// The selection lives in mSelectedLibPart, which starts as a Clone of the constructor's part
	/// and is then replaced by list clicks, by a library change or by the default part that follows
	/// it.
	/// </summary>
	public class ACLibPartSelector : Form
	{
		/// <summary>
		/// Element type from the constructor; it is only used to ask for the default part after a
		/// library change, while the list fetch uses the selected part's TypeId.
		/// </summary>
		private readonly API_ElemTypeID	mType;
		/// <summary>
		/// Parts from the last fetch; their order matches the images in the list view's
		/// LargeImageList, so a part's index here is also its icon index.
		/// </summary>
		private List<LibPartManaged>	mLibParts;
		private LibPartManaged			mSelectedLibPart;

		/// <summary>
		/// Read by the caller once the dialog closes; it is null between a library change and the
		/// arrival of the default part.
		/// </summary>
		internal LibPartManaged SelectedLibPart { get { return mSelectedLibPart; } }

		/// <summary>
		/// All three interface fields of this group are casts of the single COM object held in
		/// autoCompleteLibparts, which serves the part search box.
		/// </summary>
		private NativeMethods.IAutoComplete		iAutoCompleteLibparts;
		private NativeMethods.IAutoComplete2	iAutoCompleteLibparts2;
		private NativeMethods.IAutoCompleteDropDown iAutoCompleteLibpartsDropDown;
		private object							 autoCompleteLibparts;
		/// <summary>
		/// String enumerator handed to Init; LibPartSearchBox_TextChanged swaps its contents in
		/// place as the user types.
		/// </summary>
		private CandidateList					 candidateListLibparts;
		/// <summary>
		/// Name of every part put into the tree, rebuilt by PopulateTreeView; this is the
		/// unfiltered source that each edit filters.
		/// </summary>
		private List<string>					 autoCompleteLibpartsStrings;

		/// <summary>
		/// The same arrangement as the part search fields, serving the parameter search box, with
		/// suggestions taken from the listed parameters' DescName values.
		/// </summary>
		private NativeMethods.IAutoComplete		iAutoCompleteLibpartParams;
		private NativeMethods.IAutoComplete2	iAutoCompleteLibpartParams2;
		private NativeMethods.IAutoCompleteDropDown iAutoCompleteLibpartParamsDropDown;
		private object							 autoCompleteLibpartParams;
		private CandidateList					 candidateListLibpartParams;
		private List<string>					 autoCompleteLibpartParamsStrings;

		/// <summary>
		/// The order of steps matters. The tree image list is filled before any node asks for
		/// images 0 to 5, and both COM objects exist before the edit-control setup calls SetOptions
		/// and Init on them. GetLibParts runs last, so its callback finds everything ready.
		/// </summary>
		public ACLibPartSelector (API_ElemTypeID type, LibPartManaged libPart)
		{
			InitializeComponent ();
			CreateTreeViewImages();

			this.mType = type;
			// GetLibParts reads TypeId from this field, so it has to be set before that call.
			this.mSelectedLibPart = libPart.Clone();
			// The handler is also removed in OnFormClosed, Dispose and the finalizer; removing a
			// handler that is not attached does nothing, so repeated removal is harmless.
			ArchiCADLibPartManager.Instance.LibPartsChangedEvent += OnLibPartsChanged;
			InitializeLibpartsAutoComplete();
			InitializeLibpartParamsAutoComplete();
			InitializeLibpartsEditControl();
			InitializeLibpartParamsEditControl();
			GetLibParts();
		}

		~ACLibPartSelector ()
		{
			ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChanged;
		}

		/// <summary>
		/// Hides the main panels and shows the marquee until OnLibPartsCallback restores them. The
		/// fetch uses the selected part's TypeId, so mSelectedLibPart must not be null here.
		/// </summary>
		private void GetLibParts ()
		{
			mVerticalSplitter.Visible = false;
			mMainWaitIndicator.Visible = true;

			ArchiCADLibPartManager.Instance.GetLibParts (new GetLibPartsArgs {
				Callback = OnLibPartsCallback,
				Type = mSelectedLibPart.TypeId
			});
		}

		/// <summary>
		/// A library change drops the current selection and asks for the default part of mType;
		/// reloading the list waits until that part arrives in OnDefaultLibPartCallback.
		/// </summary>
		private void OnLibPartsChanged (object sender, EventArgs args)
		{
			mSelectedLibPart = null;
			ArchiCADLibPartManager.Instance.GetDefaultLibPart (new GetDefaultLibPartArgs {
				Callback = OnDefaultLibPartCallback,
				Type = mType
			});
		}

		private void OnDefaultLibPartCallback (LibPartManaged defaultlibpart)
		{
			// Callbacks may arrive on another thread, so the call is posted through the active
			// canvas and the method runs again on the thread that owns the controls.
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke (new MethodInvoker (() => OnDefaultLibPartCallback (defaultlibpart)));
				return;
			}
			mSelectedLibPart = defaultlibpart.Clone ();
			GetLibParts ();
		}

		/// <summary>
		/// Adds exactly one image per part, in order, so index i in libParts and in the image list
		/// refers to the same part. A missing icon, or one that fails to decode, gets the generic
		/// object image instead of being skipped, because skipping would shift every later index.
		/// </summary>
		private void OnLibPartsCallback (List<LibPartManaged> libParts)
		{
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke (new MethodInvoker (() => OnLibPartsCallback (libParts)));
				return;
			}

			mLibPartListView.LargeImageList.Images.Clear ();
			foreach (var libPart in libParts) {
				if (libPart.Icon != null) {
					using (var iconData = new MemoryStream (libPart.Icon)) {
						try {
							// With validation turned on, bad image data throws here and the catch
							// below adds the fallback image.
							using (var icon = System.Drawing.Image.FromStream (iconData, true, true)) {
								// Copying into a new Bitmap keeps the image usable after the
								// source image and its stream are disposed.
								mLibPartListView.LargeImageList.Images.Add (new System.Drawing.Bitmap (icon));
							}
						} catch (Exception) {
							mLibPartListView.LargeImageList.Images.Add (PelbeRen.Resources.Resources.ACObjectLarge);
						}
					}
				} else {
					mLibPartListView.LargeImageList.Images.Add (PelbeRen.Resources.Resources.ACObjectLarge);
				}
			}

			// Stored only after the images exist, since PopulateTreeView and PopulateListView read
			// this list and index the images by it.
			mLibParts = libParts;
			mHorizonatalSplitter.Visible = true;
			mVerticalSplitter.Visible = true;
			PopulateTreeView ();
			mVerticalSplitter.Visible = true;
			mMainWaitIndicator.Visible = false;
		}

		private void OnLibPartParamsCallback (LibPartManaged libPart, List<ParameterDataManaged> libPartParams)
		{
			// Drops stale answers: if the selection was cleared or changed to another part while
			// the request ran, the returned parameters are ignored.
			if (mSelectedLibPart == null || !mSelectedLibPart.Equals (libPart)) {
				return;
			}
			// Caching the parameters on the selected instance means that choosing the same list
			// item again takes the PopulateParameterView branch without a new request.
			mSelectedLibPart.Params = libPartParams;
			PopulateParameterView ();
		}

		/// <summary>
		/// Puts the form's top-left corner at the mouse pointer, shifted to stay inside the working
		/// area of its screen. For example, with the pointer at x=1500, a working area ending at
		/// 1920 and a form 700 wide, 1500+700 passes 1920, so the form opens at x=800, to the left
		/// of the pointer. A form that would run below the bottom is pulled up so its bottom edge
		/// sits on the working-area bottom.
		/// </summary>
		private void OnLoad (object sender, EventArgs eventArgs) {
			var mousePosition = Cursor.Position;
			if (mousePosition.X + Size.Width > Screen.FromControl (this).WorkingArea.Right) {
				mousePosition.X -= Size.Width;
			}
			if (mousePosition.Y + Size.Height > Screen.FromControl (this).WorkingArea.Bottom) {
				mousePosition.Y = Screen.FromControl (this).WorkingArea.Bottom - Size.Height;
			}
			SetDesktopLocation (mousePosition.X, mousePosition.Y);
		}

		/// <summary>
		/// Rebuilds the whole tree and the part-name suggestions from mLibParts, then selects the
		/// node that holds the current part.
		/// </summary>
		private void PopulateTreeView ()
		{
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke (new MethodInvoker (() => PopulateTreeView ()));
				return;
			}

			mLibPartTreeView.Nodes.Clear();
			autoCompleteLibpartsStrings = new List<string> ();


			// Root nodes are keyed by their display text. Image indices 3, 4, 5 and 2 pick the
			// embedded, linked, server and built-in icons in the order CreateTreeViewImages adds
			// them.
			var embeddedLibraries = mLibPartTreeView.Nodes.Add (PelbeRen.Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text, PelbeRen.Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text, 3, 3);
			var linkedLibraries = mLibPartTreeView.Nodes.Add (PelbeRen.Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text, PelbeRen.Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text, 4, 4);
			var teamworkLibraries = mLibPartTreeView.Nodes.Add (PelbeRen.Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text, PelbeRen.Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text, 5, 5);
			var builtInLibraries = mLibPartTreeView.Nodes.Add (PelbeRen.Resources.Resources.LibraryPart_Selector_Built_In_Libraries, PelbeRen.Resources.Resources.LibraryPart_Selector_Built_In_Libraries, 2, 2);

			foreach (var libPart in mLibParts) {
				var libPartPath = libPart.FullName;
				// Category 1 goes to linked, 2 to embedded, 3 to built-in and 4 to server
				// libraries; any other value leaves the part out of both the tree and the
				// suggestions.
				switch (libPart.Category) {
				case 1:
					InsertToTree (linkedLibraries, libPartPath, libPart, autoCompleteLibpartsStrings);
					break;
				case 2:
					InsertToTree (embeddedLibraries, libPartPath, libPart, autoCompleteLibpartsStrings);
					break;
				case 3:
					InsertToTree (builtInLibraries, libPartPath, libPart, autoCompleteLibpartsStrings);
					break;
				case 4:
					InsertToTree (teamworkLibraries, libPartPath, libPart, autoCompleteLibpartsStrings);
					break;
				}
			}

			// Reads mSelectedLibPart.Name, so a selection must exist here. The first matching node
			// in depth-first order from the roots wins.
			var libPartNode = GetLibPartNode (mSelectedLibPart.Name);
			if (libPartNode != null) {
				// Setting SelectedNode raises AfterSelect, which fills the part list and
				// highlights the current part.
				mLibPartTreeView.SelectedNode = libPartNode;
				libPartNode.EnsureVisible ();
				libPartNode.Expand ();
			}

			// A new candidate list replaces the old one, and Init binds the autocomplete object to
			// the search box again with it.
			candidateListLibparts = new CandidateList (autoCompleteLibpartsStrings.ToArray ());
			System.Runtime.InteropServices.ComTypes.IEnumString ppenumString = candidateListLibparts;
			iAutoCompleteLibparts2.Init (new HandleRef (mLibPartSearchBox, mLibPartSearchBox.Handle), ppenumString, string.Empty, string.Empty);
		}
			
		/// <summary>
		/// Lists the parts kept in a node's Tag. A node without a Tag, such as a root or a folder
		/// that holds only subfolders, leaves the list empty.
		/// </summary>
		private void PopulateListView (TreeNode node, string toSelect)
		{
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke (new MethodInvoker (() => PopulateListView (node, toSelect)));
				return;
			}

			mLibPartListView.Clear ();

			if (node != null && node.Tag != null) {
				var nodeLibParts = (List<LibPartManaged>)node.Tag;
				foreach (var libPart in nodeLibParts) {
					var listViewItem = mLibPartListView.Items.Add (libPart.Name);
					// The icon index is the part's position in mLibParts, which matches the image
					// order built in OnLibPartsCallback; IndexOf finds it through the parts'
					// Equals.
					listViewItem.ImageIndex = mLibParts.IndexOf (libPart);
					// The item equal to the current selection carries the mSelectedLibPart
					// instance itself, so clicking it keeps the Params and check marks already
					// loaded on that instance.
					listViewItem.Tag = libPart.Equals (mSelectedLibPart) ? mSelectedLibPart : libPart;
					// Matching is by exact name, so every item with that name is selected.
					if (libPart.Name.Equals (toSelect)) {
						listViewItem.Selected = true;
						listViewItem.EnsureVisible ();
					}
				}
			}
		}
			
		/// <summary>
		/// This order fixes the image indices used elsewhere: 0 normal folder, 1 grey folder, 2
		/// built-in, 3 embedded, 4 linked, 5 server libraries.
		/// </summary>
		private void CreateTreeViewImages ()
		{
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.Common_Folder_Normal);
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.Common_Folder_Grey);
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.LibPart_Selector_BuiltInLibraries);
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.LibPart_Selector_EmbeddedLibraries);
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.LibPart_Selector_LinkedLibraries);
			mLibPartTreeView.ImageList.Images.Add (PelbeRen.Resources.Resources.LibPart_Selector_TWServerLibraries);
		}

		/// <summary>
		/// Walks a backslash-separated path one segment at a time, creating or reusing a folder
		/// node for each segment and recursing with the rest. The part ends up in the Tag of the
		/// last folder. For example, A\B\Door under the linked root creates or finds node A, then B
		/// under it, and adds the part to B's Tag list; the last segment never becomes a node. A
		/// path with no backslash stores the part on the root node itself.
		/// </summary>
		private void InsertToTree (TreeNode parent, string path, LibPartManaged libPart, List<string> autoCompleteStrings)
		{
			var folderNames = path.Split ('\\');
			if (folderNames.Length > 1) {
				// For A\B\Door this gives B\Door, the path handed to the next level.
				var relativePath = path.Replace (folderNames [0] + '\\', string.Empty);
				// Folder nodes are keyed by segment name, so parts that share a folder path reuse
				// the same nodes.
				if (!parent.Nodes.ContainsKey (folderNames [0])) {
					TreeNode folderNode = new TreeNode ();
					folderNode.Text = folderNames [0];
					folderNode.Name = folderNames [0];
					// Folders under built-in parts (category 3) use the grey folder image at index
					// 1; every other folder uses the normal one at 0.
					folderNode.ImageIndex = (libPart.Category == 3) ? 1 : 0;
					folderNode.SelectedImageIndex = (libPart.Category == 3) ? 1 : 0;
					parent.Nodes.Add (folderNode);
					InsertToTree (folderNode, relativePath, libPart, autoCompleteStrings);
				}
				else {
					InsertToTree (parent.Nodes [folderNames [0]], relativePath, libPart, autoCompleteStrings);
				}
			}
			// Reached only at the last segment; calls for earlier segments have already recursed
			// and do nothing more here.
			if (folderNames.Length == 1) {
				if (parent.Tag == null) {
					parent.Tag = new List<LibPartManaged> { libPart };
				}
				else {
					((List<LibPartManaged>)parent.Tag).Add (libPart);
				}
				// The suggestion is the part's Name, not the last path segment.
				autoCompleteStrings.Add (libPart.Name);
			}
		}

		/// <summary>
		/// Depth-first, with each parent added before its children, appending to the caller's list.
		/// </summary>
		private void GetAllNodes (TreeNode node, List<TreeNode> nodes)
		{
			nodes.Add (node);
			foreach (TreeNode childNode in node.Nodes) {
				GetAllNodes (childNode, nodes);
			}
		}

		/// <summary>
		/// Returns the first node, in depth-first order across the roots, whose Tag list holds a
		/// part with exactly this name (case-sensitive), or null if there is none.
		/// </summary>
		private TreeNode GetLibPartNode (string name)
		{
			var allNode = new List<TreeNode> ();
			foreach (TreeNode node in mLibPartTreeView.Nodes) {
				GetAllNodes (node, allNode);
			}
			return allNode.FirstOrDefault (node => (node.Tag != null) && ((List<LibPartManaged>)node.Tag).Any (libPart => libPart.Name.Equals (name)));
		}

		private void LibPartTreeView_AfterSelect (object sender, TreeViewEventArgs e)
		{
			// Passes the selected part's name so the list highlights it when its folder is shown.
			PopulateListView (e.Node, mSelectedLibPart != null ? mSelectedLibPart.Name : string.Empty);
		}

		/// <summary>
		/// Hooked to ItemSelectionChanged, so it runs once for each item that is deselected or
		/// selected; only a state with exactly one selected item changes mSelectedLibPart.
		/// </summary>
		private void LibPartListView_SelectedIndexChanged (object sender, EventArgs e)
		{
			var selectedListViewItems = mLibPartListView.SelectedItems;
			if (selectedListViewItems.Count == 1) {
				mSelectedLibPart = (LibPartManaged)selectedListViewItems [0].Tag;
				// Null Params means they have not been fetched yet. The pane is cleared with its
				// marquee shown, the request goes out, and OnLibPartParamsCallback fills the pane
				// later.
				if (mSelectedLibPart.Params == null) {
					ParametersView_HideParams (true);
					ArchiCADLibPartManager.Instance.GetLibPartParams (new GetLibPartParamsArgs {
						Callback = OnLibPartParamsCallback,
						LibPart = mSelectedLibPart
					});
				} else {
					PopulateParameterView ();
				}
			} else {
				// With zero or several items selected, the pane is cleared and Select is disabled,
				// but mSelectedLibPart keeps the last part.
				ParametersView_HideParams (false);
			}

		}

		/// <summary>
		/// Select is enabled only here, so OK cannot be pressed before a part's parameters are on
		/// screen.
		/// </summary>
		private void ParametersView_ShowParams ()
		{
			mParameterSearchBox.Enabled = true;
			mParametersView.Enabled = true;
			mParameterWaitIndicator.Visible = false;
			mSelectButton.Enabled = true;
		}

		/// <summary>
		/// The flag decides whether the marquee shows: true while a fetch is pending, false when
		/// nothing single is selected.
		/// </summary>
		private void ParametersView_HideParams (bool showProgressBar)
		{
			mParametersView.Items.Clear ();
			mParameterSearchBox.Enabled = false;
			mParametersView.Enabled = false;
			mParameterWaitIndicator.Visible = showProgressBar;
			mSelectButton.Enabled = false;
		}

		private void ParametersView_DrawColumnHeader (object sender, DrawListViewColumnHeaderEventArgs args)
		{
			args.DrawDefault = true;
		}

		/// <summary>
		/// Only the Type column is drawn by hand, as an 18x16 icon centred in the cell and chosen
		/// by the parameter's TypeId; every other column uses default drawing. For a cell at x=162
		/// that is 38 wide and 17 high, the icon starts at x=162+19-9=172 and at the cell's top,
		/// since 17/2-8 is 0.
		/// </summary>
		private void ParametersView_DrawSubItem (object sender, DrawListViewSubItemEventArgs args)
		{
			if (args.Header != LibraryType) {
				args.DrawDefault = true;
				return;
			}

			args.DrawBackground ();
			var imageBounds = new Rectangle (args.Bounds.X + (args.Bounds.Width / 2) - 9, args.Bounds.Y + (args.Bounds.Height / 2) - 8, 18, 16);

			var data = (ParameterDataManaged)args.Item.Tag;
			if (data != null) {
				// A TypeId with no case here draws no icon and leaves only the background.
				switch ((TELSALIA.ParamTypeID)data.TypeId) {
				case TELSALIA.ParamTypeID.IntegerID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_int, imageBounds);
					break;
				case TELSALIA.ParamTypeID.LengthID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_len, imageBounds);
					break;
				case TELSALIA.ParamTypeID.AngleID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_ang, imageBounds);
					break;
				case TELSALIA.ParamTypeID.RealNumID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_real, imageBounds);
					break;
				case TELSALIA.ParamTypeID.LineTypeID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_line, imageBounds);
					break;
				case TELSALIA.ParamTypeID.MaterialID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_mat, imageBounds);
					break;
				case TELSALIA.ParamTypeID.FillPatternID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_fill, imageBounds);
					break;
				case TELSALIA.ParamTypeID.PenColorID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_pen, imageBounds);
					break;
				case TELSALIA.ParamTypeID.StringID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_text, imageBounds);
					break;
				case TELSALIA.ParamTypeID.BoolID:
					args.Graphics.DrawImage (PelbeRen.Resources.Resources.par_bool, imageBounds);
					break;
				}
			}

			// DrawDefault is off for this cell, so the focus rectangle of a selected row has to be
			// drawn here.
			if (args.Item.Selected) {
				args.DrawFocusRectangle (new Rectangle (args.Bounds.X, args.Bounds.Y, args.Bounds.Width, args.Bounds.Height));
			}
		}

		/// <summary>
		/// Column 2 is the Type column (the order is check, name, type, variable). A drag below 20
		/// pixels is cancelled so the 18-pixel icon still fits.
		/// </summary>
		private void ParametersView_ColumnWidthChanging (object sender, ColumnWidthChangingEventArgs args)
		{
			if (args.ColumnIndex == 2 && args.NewWidth < 20) {
				args.Cancel = true;
			}
		}

		private void ParametersView_ColumnWidthChanged (object sender, ColumnWidthChangedEventArgs args)
		{
			// Applies the same 20-pixel floor to widths that are set without a drag.
			if (args.ColumnIndex == 2 && mParametersView.Columns [args.ColumnIndex].Width < 20) {
				mParametersView.Columns [args.ColumnIndex].Width = 20;
			}
		}

		private void ParametersView_ItemCheck (object sender, ItemCheckEventArgs args)
		{
			// The Tag is an element of mSelectedLibPart.Params, so the check state is written into
			// the part's own data and survives a rebuild of the view; Indeterminate leaves it
			// unchanged.
			var item = (ParameterDataManaged)mParametersView.Items [args.Index].Tag;
			if (args.NewValue == CheckState.Checked) {
				item.IsChecked = true;
			}

			if (args.NewValue == CheckState.Unchecked) {
				item.IsChecked = false;
			}
		}

		/// <summary>
		/// Rebuilds the parameter pane from mSelectedLibPart.Params. Each group item opens a new
		/// ListViewGroup, and the parameters after it go into that group until the next one;
		/// parameters before any group item land in the general group.
		/// </summary>
		private void PopulateParameterView ()
		{
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke (new MethodInvoker (() => PopulateParameterView ()));
				return;
			}
			mParametersView.Items.Clear ();
			autoCompleteLibpartParamsStrings = new List<string> ();
			mParameterSearchBox.Text = string.Empty;

			// Create and append initial group
			var group = new ListViewGroup (PelbeRen.Resources.Resources.ACLibPartSelector_PopulateParameterView_General, HorizontalAlignment.Center);
			mParametersView.Groups.Add (group);

			// Create and append listview items
			foreach (var parameter in mSelectedLibPart.Params) {
				// Parameters with bit 128 or bit 64 set in Flags are skipped: they are neither
				// listed nor offered as suggestions.
				if ((parameter.Flags & 128) != 0 ||
					(parameter.Flags & 64) != 0) {
					continue;
				}
				if (parameter.IsGroupItem) {
					group = new ListViewGroup (parameter.DescName, HorizontalAlignment.Center);
					mParametersView.Groups.Add (group);
				}
				else {
					// The SubItems initialiser adds to the item's existing first sub-item, so the
					// columns read: empty check cell, DescName, empty Type cell drawn by
					// ParametersView_DrawSubItem, then Name.
					var variableItem = new ListViewItem {
						Group = group,
						Checked = parameter.IsChecked,
						SubItems = { parameter.DescName, string.Empty, parameter.Name },
						Tag = parameter
					};
					autoCompleteLibpartParamsStrings.Add (parameter.DescName);
					mParametersView.Items.Add (variableItem);
				}
			}
			// Built after the loop so it holds only the listed parameters' descriptions.
			candidateListLibpartParams = new CandidateList (autoCompleteLibpartParamsStrings.ToArray ());
			System.Runtime.InteropServices.ComTypes.IEnumString ppenumString = candidateListLibpartParams;
			// A new COM autocomplete object is created and configured on every rebuild, then bound
			// to the search box with the new candidate list.
			InitializeLibpartParamsAutoComplete ();
			InitializeLibpartParamsEditControl ();
			iAutoCompleteLibpartParams2.Init (new HandleRef (mParameterSearchBox, mParameterSearchBox.Handle), ppenumString, string.Empty, string.Empty);
			ParametersView_ShowParams ();
		}

		/// <summary>
		/// Sets the WinForms mode, then the COM options (suggestion drop-down, Tab support, and no
		/// prefix filtering, so a candidate need not start with the typed text), then binds the
		/// object to the box's window handle; reading Handle creates that handle if it does not
		/// exist yet.
		/// </summary>
		private void InitializeLibpartsEditControl ()
		{
			mLibPartSearchBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			iAutoCompleteLibparts2.SetOptions ((uint)NativeMethods.AutoCompleteOptions.ACO_AUTOSUGGEST | (uint)NativeMethods.AutoCompleteOptions.ACO_USETAB | (uint)NativeMethods.AutoCompleteOptions.ACO_NOPREFIXFILTERING);
			System.Runtime.InteropServices.ComTypes.IEnumString p = candidateListLibparts;
			iAutoCompleteLibparts2.Init (new HandleRef (mLibPartSearchBox, mLibPartSearchBox.Handle), p, string.Empty, string.Empty);
		}

		private void InitializeLibpartParamsEditControl ()
		{
			mParameterSearchBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			iAutoCompleteLibpartParams2.SetOptions ((uint)NativeMethods.AutoCompleteOptions.ACO_AUTOSUGGEST | (uint)NativeMethods.AutoCompleteOptions.ACO_USETAB | (uint)NativeMethods.AutoCompleteOptions.ACO_NOPREFIXFILTERING);
			System.Runtime.InteropServices.ComTypes.IEnumString p = candidateListLibpartParams;
			iAutoCompleteLibpartParams2.Init (new HandleRef (mParameterSearchBox, mParameterSearchBox.Handle), p, string.Empty, string.Empty);
		}

		/// <summary>
		/// Creates a COM object from a fixed class ID and keeps it under three interface casts; a
		/// cast throws InvalidCastException if the object lacks that interface.
		/// </summary>
		private void InitializeLibpartsAutoComplete()
		{
			Type fromCLSID = Type.GetTypeFromCLSID (new Guid ("{00BB2763-6A77-11D0-A535-00C04FD7D062}"));
			autoCompleteLibparts = Activator.CreateInstance (fromCLSID);
			iAutoCompleteLibparts = (PelbeRen.NativeMethods.IAutoComplete)autoCompleteLibparts;
			iAutoCompleteLibparts2 = (PelbeRen.NativeMethods.IAutoComplete2)autoCompleteLibparts;
			iAutoCompleteLibpartsDropDown = (NativeMethods.IAutoCompleteDropDown)autoCompleteLibparts;
		}

		private void InitializeLibpartParamsAutoComplete()
		{
			Type fromCLSID = Type.GetTypeFromCLSID (new Guid ("{00BB2763-6A77-11D0-A535-00C04FD7D062}"));
			autoCompleteLibpartParams = Activator.CreateInstance (fromCLSID);
			iAutoCompleteLibpartParams = (NativeMethods.IAutoComplete)autoCompleteLibpartParams;
			iAutoCompleteLibpartParams2 = (NativeMethods.IAutoComplete2)autoCompleteLibpartParams;
			iAutoCompleteLibpartParamsDropDown = (NativeMethods.IAutoCompleteDropDown)autoCompleteLibpartParams;
		}

		/// <summary>
		/// Shared by both search boxes and set on every key press: false for Up and Down, so that
		/// moving through the drop-down does not replace the candidates under the cursor, and true
		/// for any other key.
		/// </summary>
		private bool doReloadData = true;
		private void ParameterSearchBox_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
				doReloadData = false;
			} else {
				doReloadData = true;
			}
		}

		/// <summary>
		/// On each edit, narrows the parameter suggestions to those that contain the typed text,
		/// ignoring case, and selects every row whose description equals the text exactly. For
		/// example, typing wid keeps Width and Frame Width, and typing Width also selects the Width
		/// row.
		/// </summary>
		private void ParameterSearchBox_TextChanged (object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(mParameterSearchBox.Text))
				return;
			var enumFlag = (uint)0;
			StringBuilder str = null;
			try
			{
				// If the drop-down status query throws, this edit does nothing more.
				iAutoCompleteLibpartParamsDropDown.GetDropDownStatus (out enumFlag, out str);
			}
			catch (Exception) {
				return;
			}

			if (str == null)
				str = new StringBuilder(mParameterSearchBox.Text);


			var filteredStrings = new List<string>();
			for (int i = 0; i < autoCompleteLibpartParamsStrings.Count; i++) {
				if (autoCompleteLibpartParamsStrings [i].ToLower ().Contains (mParameterSearchBox.Text.ToLower ())) {
					filteredStrings.Add (autoCompleteLibpartParamsStrings [i]);
				}
			}
			if (doReloadData) {
				// ReplaceCandidateList swaps the strings inside the enumerator already bound to
				// the box, and ResetEnumerator makes the autocomplete object read them again.
				candidateListLibpartParams.ReplaceCandidateList (filteredStrings.ToArray ());
				iAutoCompleteLibpartParamsDropDown.ResetEnumerator ();
			}

			string matchingString;
			foreach (var ss in filteredStrings) {
				if (ss.Equals (mParameterSearchBox.Text)) {
					matchingString = ss;
					foreach (ListViewItem item in mParametersView.Items) {
						var data = (ParameterDataManaged)item.Tag;
						if (data.DescName.Equals (matchingString)) {
							item.Selected = true;
							item.EnsureVisible ();
						}
					}
				}
			}
		}

		private void LibPartSearchBox_PreviewKeyDown (object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
				doReloadData = false;
			} else {
				doReloadData = true;
			}
		}

		/// <summary>
		/// Filters the part-name suggestions the same way. An exact match finds the part's folder
		/// node, scrolls it into view and fills the part list with that part highlighted, without
		/// changing the tree's selected node.
		/// </summary>
		private void LibPartSearchBox_TextChanged (object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(mLibPartSearchBox.Text))
				return;

			uint enumFlag = 0;
			StringBuilder str = null;
			try
			{
				iAutoCompleteLibpartsDropDown.GetDropDownStatus (out enumFlag, out str);
			}
			catch (Exception) {
				return;
			}

			if (str == null)
				str = new StringBuilder(mLibPartSearchBox.Text);


			var filteredStrings = new List<string>();
			for (int i = 0; i < autoCompleteLibpartsStrings.Count; i++) {
				if (autoCompleteLibpartsStrings [i].ToLower ().Contains (mLibPartSearchBox.Text.ToLower ())) {
					filteredStrings.Add (autoCompleteLibpartsStrings [i]);
				}
			}
			// While the arrow keys move through the drop-down, the candidates stay as they are.
			if (doReloadData) {
				candidateListLibparts.ReplaceCandidateList (filteredStrings.ToArray ());
				iAutoCompleteLibpartsDropDown.ResetEnumerator ();
			}

			string matchingString;
			foreach (var ss in filteredStrings) {
				if (ss.Equals (mLibPartSearchBox.Text)) {
					matchingString = ss;
					var node = GetLibPartNode (matchingString);
					if (node != null) {
						node.EnsureVisible ();
						PopulateListView (node, matchingString);
					}
				}
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer mVerticalSplitter;
		private System.Windows.Forms.SplitContainer mHorizonatalSplitter;
		private System.Windows.Forms.TextBox mParameterSearchBox;
		private System.Windows.Forms.Label mParameterSearchLabel;
		private System.Windows.Forms.Label mLibPartSearchLabel;
		private System.Windows.Forms.TextBox mLibPartSearchBox;
		private System.Windows.Forms.ListView mParametersView;
		private System.Windows.Forms.ColumnHeader LibraryCheck;
		private System.Windows.Forms.ColumnHeader LibraryType;
		private System.Windows.Forms.ColumnHeader VariableName;
		private System.Windows.Forms.ColumnHeader LibraryName;
		private System.Windows.Forms.TreeView mLibPartTreeView;
		private System.Windows.Forms.ListView mLibPartListView;
		private System.Windows.Forms.Button mSelectButton;
		private System.Windows.Forms.Button mCancelButton;
		private System.Windows.Forms.ProgressBar mParameterWaitIndicator;
		private System.Windows.Forms.ProgressBar mMainWaitIndicator;

		/// <summary>
		/// Taking the handler off on close stops a later library change from reloading a form that
		/// is no longer shown.
		/// </summary>
		protected override void OnFormClosed (FormClosedEventArgs e)
		{
			ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChanged;
			base.OnFormClosed (e);
		}

		/// <summary>
		/// Besides disposing the designer components, this also unsubscribes from library changes
		/// when the form is disposed without being closed.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				ArchiCADLibPartManager.Instance.LibPartsChangedEvent -= OnLibPartsChanged;
			}
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the layout. A vertical splitter holds a horizontal splitter on the left (search
		/// box and tree above the part list) and the parameter search box and view on the right;
		/// Select and Cancel buttons and a main marquee sit on the form. The splitter starts hidden
		/// until parts arrive.
		/// </summary>
		private void InitializeComponent ()
		{
			this.mVerticalSplitter = new System.Windows.Forms.SplitContainer ();
			this.mHorizonatalSplitter = new System.Windows.Forms.SplitContainer ();
			this.mLibPartTreeView = new System.Windows.Forms.TreeView ();
			this.mLibPartSearchLabel = new System.Windows.Forms.Label ();
			this.mLibPartSearchBox = new System.Windows.Forms.TextBox ();
			this.mLibPartListView = new System.Windows.Forms.ListView ();
			this.mParametersView = new System.Windows.Forms.ListView ();
			this.LibraryCheck = new System.Windows.Forms.ColumnHeader ();
			this.LibraryName = new System.Windows.Forms.ColumnHeader ();
			this.LibraryType = new System.Windows.Forms.ColumnHeader ();
			this.VariableName = new System.Windows.Forms.ColumnHeader ();
			this.mParameterSearchLabel = new System.Windows.Forms.Label ();
			this.mParameterSearchBox = new System.Windows.Forms.TextBox ();
			this.mSelectButton = new System.Windows.Forms.Button ();
			this.mCancelButton = new System.Windows.Forms.Button ();
			this.mParameterWaitIndicator = new System.Windows.Forms.ProgressBar ();
			this.mMainWaitIndicator = new System.Windows.Forms.ProgressBar ();
			((System.ComponentModel.ISupportInitialize)(this.mVerticalSplitter)).BeginInit ();
			this.mVerticalSplitter.Panel1.SuspendLayout ();
			this.mVerticalSplitter.Panel2.SuspendLayout ();
			this.mVerticalSplitter.SuspendLayout ();
			((System.ComponentModel.ISupportInitialize)(this.mHorizonatalSplitter)).BeginInit ();
			this.mHorizonatalSplitter.Panel1.SuspendLayout ();
			this.mHorizonatalSplitter.Panel2.SuspendLayout ();
			this.mHorizonatalSplitter.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// mVerticalSplitter
			// 
			this.mVerticalSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mVerticalSplitter.Location = new System.Drawing.Point (1, 0);
			this.mVerticalSplitter.Name = "splitContainer1";
			this.mVerticalSplitter.Panel1.Controls.Add (this.mHorizonatalSplitter);
			this.mVerticalSplitter.Panel1MinSize = 250;
			this.mVerticalSplitter.Panel2.Controls.Add (this.mParameterWaitIndicator);
			this.mVerticalSplitter.Panel2.Controls.Add (this.mParametersView);
			this.mVerticalSplitter.Panel2.Controls.Add (this.mParameterSearchLabel);
			this.mVerticalSplitter.Panel2.Controls.Add (this.mParameterSearchBox);
			this.mVerticalSplitter.Panel2MinSize = 250;
			this.mVerticalSplitter.Size = new System.Drawing.Size (683, 462);
			this.mVerticalSplitter.SplitterDistance = 345;
			this.mVerticalSplitter.TabIndex = 0;
			this.mVerticalSplitter.Visible = false;
			// 
			// mHorizonatalSplitter
			// 
			this.mHorizonatalSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mHorizonatalSplitter.Location = new System.Drawing.Point (0, 0);
			this.mHorizonatalSplitter.Name = "splitContainer2";
			this.mHorizonatalSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.mHorizonatalSplitter.Panel1.Controls.Add (this.mLibPartTreeView);
			this.mHorizonatalSplitter.Panel1.Controls.Add (this.mLibPartSearchLabel);
			this.mHorizonatalSplitter.Panel1.Controls.Add (this.mLibPartSearchBox);
			this.mHorizonatalSplitter.Panel1MinSize = 200;
			this.mHorizonatalSplitter.Panel2.Controls.Add (this.mLibPartListView);
			this.mHorizonatalSplitter.Panel2MinSize = 150;
			this.mHorizonatalSplitter.Size = new System.Drawing.Size (296, 462);
			this.mHorizonatalSplitter.SplitterDistance = 260;
			this.mHorizonatalSplitter.TabIndex = 0;
			// 
			// mLibPartTreeView
			// 
			this.mLibPartTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mLibPartTreeView.Location = new System.Drawing.Point (0, 38);
			this.mLibPartTreeView.Name = "mLibPartTreeView";
			this.mLibPartTreeView.Size = new System.Drawing.Size (296, 222);
			this.mLibPartTreeView.TabIndex = 2;
			this.mLibPartTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler (this.LibPartTreeView_AfterSelect);
			this.mLibPartTreeView.HideSelection = false;
			// An empty image list; CreateTreeViewImages fills it right after this method returns.
			this.mLibPartTreeView.ImageList = new System.Windows.Forms.ImageList ();
			// 
			// mLibPartSearchLabel
			// 
			this.mLibPartSearchLabel.AutoSize = true;
			this.mLibPartSearchLabel.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mLibPartSearchLabel.Location = new System.Drawing.Point (3, 13);
			this.mLibPartSearchLabel.Name = "mLibPartSearchLabel";
			this.mLibPartSearchLabel.Size = new System.Drawing.Size (89, 15);
			this.mLibPartSearchLabel.TabIndex = 1;
			this.mLibPartSearchLabel.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_;
			// 
			// mLibPartSearchBox
			// 
			this.mLibPartSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mLibPartSearchBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.mLibPartSearchBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.mLibPartSearchBox.AutoCompleteCustomSource = new System.Windows.Forms.AutoCompleteStringCollection ();
			this.mLibPartSearchBox.Location = new System.Drawing.Point (98, 11);
			this.mLibPartSearchBox.Name = "mLibPartSearchBox";
			this.mLibPartSearchBox.Size = new System.Drawing.Size (195, 20);
			this.mLibPartSearchBox.TabIndex = 0;
			this.mLibPartSearchBox.TextChanged += new System.EventHandler (this.LibPartSearchBox_TextChanged);
			this.mLibPartSearchBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler (this.LibPartSearchBox_PreviewKeyDown);
			// 
			// mLibPartListView
			// 
			this.mLibPartListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mLibPartListView.Location = new System.Drawing.Point (0, 0);
			this.mLibPartListView.Name = "mLibPartListView";
			this.mLibPartListView.Size = new System.Drawing.Size (296, 233);
			this.mLibPartListView.TabIndex = 0;
			this.mLibPartListView.HideSelection = false;
			this.mLibPartListView.UseCompatibleStateImageBehavior = false;
			// Icons are 64x64; no View is set, so the list uses its default large-icon view.
			this.mLibPartListView.LargeImageList = new System.Windows.Forms.ImageList ();
			this.mLibPartListView.LargeImageList.ImageSize = new System.Drawing.Size (64, 64);
			// ItemSelectionChanged fires for each item whose state changes, not once per click.
			this.mLibPartListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler (this.LibPartListView_SelectedIndexChanged);
			// 
			// mParametersView
			// 
			this.mParametersView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mParametersView.CheckBoxes = true;
			this.mParametersView.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
			this.LibraryCheck,
			this.LibraryName,
			this.LibraryType,
			this.VariableName});
			this.mParametersView.FullRowSelect = true;
			this.mParametersView.HideSelection = false;
			this.mParametersView.Location = new System.Drawing.Point (0, 38);
			this.mParametersView.MultiSelect = false;
			// OwnerDraw hands header and cell painting to the two draw handlers below.
			this.mParametersView.OwnerDraw = true;
			this.mParametersView.Name = "mParametersView";
			this.mParametersView.Size = new System.Drawing.Size (333, 424);
			this.mParametersView.TabIndex = 2;
			this.mParametersView.UseCompatibleStateImageBehavior = false;
			this.mParametersView.View = System.Windows.Forms.View.Details;
			this.mParametersView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler (this.ParametersView_DrawSubItem);
			this.mParametersView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler (this.ParametersView_DrawColumnHeader);
			this.mParametersView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler (this.ParametersView_ColumnWidthChanging);
			this.mParametersView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler (this.ParametersView_ColumnWidthChanged);
			this.mParametersView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler (this.ParametersView_ItemCheck);
			// 
			// LibraryCheck
			// 
			this.LibraryCheck.Text = "";
			this.LibraryCheck.Width = 22;
			// 
			// LibraryName
			// 
			this.LibraryName.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Name;
			this.LibraryName.Width = 140;
			// 
			// LibraryType
			// 
			this.LibraryType.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Type;
			this.LibraryType.Width = 38;
			// 
			// VariableName
			// 
			this.VariableName.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Variable_Name;
			this.VariableName.Width = 110;
			// 
			// mParameterSearchLabel
			// 
			this.mParameterSearchLabel.AutoSize = true;
			this.mParameterSearchLabel.Font = new System.Drawing.Font ("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mParameterSearchLabel.Location = new System.Drawing.Point (3, 13);
			this.mParameterSearchLabel.Name = "mParameterSearchLabel";
			this.mParameterSearchLabel.Size = new System.Drawing.Size (110, 15);
			this.mParameterSearchLabel.TabIndex = 1;
			this.mParameterSearchLabel.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Parameter_;
			// 
			// mParameterSearchBox
			// 
			this.mParameterSearchBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mParameterSearchBox.Location = new System.Drawing.Point (118, 11);
			this.mParameterSearchBox.Name = "mParameterSearchBox";
			this.mParameterSearchBox.Size = new System.Drawing.Size (213, 20);
			this.mParameterSearchBox.TabIndex = 0;
			this.mParameterSearchBox.TextChanged += new System.EventHandler (this.ParameterSearchBox_TextChanged);
			this.mParameterSearchBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler (this.ParameterSearchBox_PreviewKeyDown);
			// 
			// mSelectButton
			// 
			this.mSelectButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			// Clicking closes the form with DialogResult.OK; the button starts disabled until
			// parameters load.
			this.mSelectButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mSelectButton.Location = new System.Drawing.Point (597, 468);
			this.mSelectButton.Name = "mSelectButton";
			this.mSelectButton.Size = new System.Drawing.Size (75, 23);
			this.mSelectButton.TabIndex = 1;
			this.mSelectButton.Text = PelbeRen.Resources.Resources.AC_Select_Button;
			this.mSelectButton.UseVisualStyleBackColor = true;
			this.mSelectButton.Enabled = false;
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.Location = new System.Drawing.Point (513, 468);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size (75, 23);
			this.mCancelButton.TabIndex = 2;
			this.mCancelButton.Text = PelbeRen.Resources.Resources.AC_Cancel_Button;
			this.mCancelButton.UseVisualStyleBackColor = true;
			// 
			// mParameterWaitIndicator
			// 
			this.mParameterWaitIndicator.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.mParameterWaitIndicator.Location = new System.Drawing.Point (86, 250);
			this.mParameterWaitIndicator.MarqueeAnimationSpeed = 10;
			this.mParameterWaitIndicator.Name = "mParameterWaitIndicator";
			this.mParameterWaitIndicator.Size = new System.Drawing.Size (161, 10);
			this.mParameterWaitIndicator.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.mParameterWaitIndicator.TabIndex = 3;
			// 
			// mMainWaitIndicator
			// 
			this.mMainWaitIndicator.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.mMainWaitIndicator.Location = new System.Drawing.Point (217, 250);
			this.mMainWaitIndicator.MarqueeAnimationSpeed = 10;
			this.mMainWaitIndicator.Name = "mMainWaitIndicator";
			this.mMainWaitIndicator.Size = new System.Drawing.Size (250, 10);
			this.mMainWaitIndicator.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.mMainWaitIndicator.TabIndex = 3;
			// 
			// ACLibPartSelector
			// 
			this.AcceptButton = this.mSelectButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new System.Drawing.Size (684, 496);
			this.Controls.Add (this.mCancelButton);
			this.Controls.Add (this.mSelectButton);
			this.Controls.Add (this.mVerticalSplitter);
			this.Controls.Add (this.mMainWaitIndicator);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size (700, 530);
			this.Name = "ACLibPartSelector";
			this.Text = PelbeRen.Resources.Resources.ACLibPartSelector_InitializeComponent_Select_ARCHICAD_Library_Part;
			this.Load += new System.EventHandler (this.OnLoad);
			this.mVerticalSplitter.Panel1.ResumeLayout (false);
			this.mVerticalSplitter.Panel2.ResumeLayout (false);
			this.mVerticalSplitter.Panel2.PerformLayout ();
			((System.ComponentModel.ISupportInitialize)(this.mVerticalSplitter)).EndInit ();
			this.mVerticalSplitter.ResumeLayout (false);
			this.mHorizonatalSplitter.Panel1.ResumeLayout (false);
			this.mHorizonatalSplitter.Panel1.PerformLayout ();
			this.mHorizonatalSplitter.Panel2.ResumeLayout (false);
			((System.ComponentModel.ISupportInitialize)(this.mHorizonatalSplitter)).EndInit ();
			this.mHorizonatalSplitter.ResumeLayout (false);
			this.ResumeLayout (false);
		}

		#endregion
	}
}
