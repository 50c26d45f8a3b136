/*
 * A dialog that lets the user pick a library part of one element type and inspect its parameters
 * before confirming. On construction it shows an animated wait screen and fetches the parts for
 * that type asynchronously from AC_LibPartManager. It files each part into a folder tree under one
 * of four category nodes by splitting its FullName on '/', then swaps in the split-pane layout.
 * Selecting a folder fills the icon grid with that folder's parts, and selecting a part fetches
 * its parameters on first use, caches them on the part and lists them through the parameter search
 * filter. The combo box offers every part by name and jumps the tree and grid to the chosen one,
 * while mSelected carries the current choice across all these handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Newtonsoft.Json.Linq;
using System.Globalization;
using System.Threading;
using ArchiCAD.Base;

namespace ArchiCAD.Dialogs
{
    public class AC_LibPart_Selector : AC_Selector<AC_LibPart>
    {
        #region Fields
        private System.ComponentModel.IContainer components;

        private Splitter mVerticalSplitter;
        private Splitter mHorizonatalSplitter;

        private SearchBox mParameterSearchBox;
        private Label mParameterSearchLabel;
        private Label mLibPartSearchLabel;
        private ComboBox mLibPartComboBox;

        private ACGridView mParametersView;

        private GridColumn LibraryParamCheck;
        private GridColumn LibraryParamType;
        private GridColumn LibraryParamVariableName;
        private GridColumn LibraryParamName;

        private TreeView mLibPartTreeView;
        private IconGridLayout<IconItem> mLibPartListView;
        private Button mSelectButton;
        private Button mCancelButton;
        private ProgressBar mParameterWaitIndicator;
        private ProgressBar mMainWaitIndicator;

        private readonly CancellationTokenSource mCancellationToken;
    
        /// <summary>
        /// Element type the dialog was opened for; it decides which parts are fetched, which
        /// default part is loaded on a change notification and which search label is shown.
        /// </summary>
        private readonly AC_Elem_Type mType;

        /// <summary>
        /// Parts returned by the manager for mType; it stays null until the fetch finishes, and
        /// PopulateTreeView reads it.
        /// </summary>
        private List<AC_LibPart> mLibParts;
        /// <summary>
        /// Animates both wait indicators; started in the constructor and stopped on close, on
        /// dispose or when the type is rejected.
        /// </summary>
        UITimer mTimer;
        /// <summary>
        /// One ListItem per part placed in the tree, kept as the unfiltered source of the combo
        /// box; LibPartComboBox_TextChanged filters from it, and empty text restores it whole.
        /// </summary>
        ListItemCollection collection;
        #endregion

        #region Constructors  

        public AC_LibPart_Selector( AC_Elem_Type type, AC_LibPart libPart ) : base( null, libPart )
        {
            mCancellationToken = new CancellationTokenSource();

            // The controls must exist before GetLibParts swaps the content and before the switch
            // below sets label text and sizes.
            InitializeComponent();

            mType = type;
            collection = new ListItemCollection();

            // This subscription is removed when the dialog closes.
            AC_LibPartManager.Instance.LibPartsChanged += OnLibPartsChanged;
            // Async void, so it returns at its first await and the constructor carries on while
            // the parts load.
            GetLibParts();

            if ( mTimer == null )
            {
                // Interval is in seconds, so each bar advances every 50 ms; both bars range from 0
                // to 10, so one sweep takes 11 ticks, about 0.55 s, before wrapping back to 0.
                mTimer = new UITimer
                {
                    Interval = 0.05
                };            
                mTimer.Elapsed += ( a, b ) =>
                {
                    if ( mParameterWaitIndicator.Value < mParameterWaitIndicator.MaxValue )
                    {
                        mParameterWaitIndicator.Value++;
                    }
                    else
                    {
                        mParameterWaitIndicator.Value = mParameterWaitIndicator.MinValue;
                    }
                    if ( mMainWaitIndicator.Value < mMainWaitIndicator.MaxValue )
                    {
                        mMainWaitIndicator.Value++;
                    }
                    else
                    {
                        mMainWaitIndicator.Value = mMainWaitIndicator.MinValue;
                    }
                };
                mTimer.Start();
            }


            // Five element types get a search label; any other type is rejected.
            switch ( mType )
            {
                case AC_Elem_Type.AC_Object:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Object;
                    break;
                case AC_Elem_Type.AC_Window:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Window;
                    break;
                case AC_Elem_Type.AC_Door:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Door;
                    break;
                case AC_Elem_Type.AC_CurtainWall_Frame:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_CW_Frame;
                    mLibPartComboBox.Size = new Size(180, 20);
                    break;
                case AC_Elem_Type.AC_CurtainWall_Panel:
                    mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_CW_Panel;
                    mParameterSearchBox.Size = new Size(180, 20);
                    break;
                default:
                    // The manager's event holds a reference to this instance and the timer keeps
                    // ticking, so both are released before the exception leaves the constructor.
                    AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChanged;
                    mTimer.Stop();
                    throw new Exception( "Invalid element type" );
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// The timer is stopped only on explicit disposal; on the finalizer path the destructor
        /// below disposes it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                mTimer?.Stop();
            }
            if ( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Window Designer generated code
        private void InitializeComponent()
        {
            this.mVerticalSplitter = new Eto.Forms.Splitter();
            this.mHorizonatalSplitter = new Eto.Forms.Splitter();
            this.mLibPartTreeView = new Eto.Forms.TreeView();
            this.mLibPartSearchLabel = new Eto.Forms.Label();
            this.mLibPartComboBox = new Eto.Forms.ComboBox();
            this.mLibPartListView = new IconGridLayout<IconItem>();
            this.mParametersView = new ACGridView();
            this.LibraryParamCheck = new Eto.Forms.GridColumn()
            {
                DataCell = new LibpartParamCustomCheckCell(),
                AutoSize = false
            };
            this.LibraryParamName = new Eto.Forms.GridColumn()
            {
                DataCell = new Eto.Forms.TextBoxCell( "LibraryParamName" ),
                AutoSize = true
            };
            this.LibraryParamType = new Eto.Forms.GridColumn
            {
                DataCell = new Eto.Forms.ImageViewCell( "LibraryParamType" ),
                AutoSize = false
            };
            this.LibraryParamVariableName = new Eto.Forms.GridColumn()
            {
                DataCell = new Eto.Forms.TextBoxCell( "LibraryParamVariableName" ),
                AutoSize = true
            };
            this.mParameterSearchLabel = new Eto.Forms.Label();
            this.mParameterSearchBox = new Eto.Forms.SearchBox();
            this.mSelectButton = new Eto.Forms.Button();
            this.mCancelButton = new Eto.Forms.Button();
            this.mParameterWaitIndicator = new ProgressBar();
            this.mMainWaitIndicator = new ProgressBar();
            // 
            // mVerticalSplitter
            // 
            this.mVerticalSplitter.ID = "splitContainer1";
            this.mVerticalSplitter.Size = new Eto.Drawing.Size( 720, 462 );
            this.mVerticalSplitter.Orientation = Orientation.Horizontal;
            this.mVerticalSplitter.Position = 400;
            // 
            // mHorizonatalSplitter
            // 
            this.mHorizonatalSplitter.ID = "splitContainer2";
            this.mHorizonatalSplitter.Orientation = Orientation.Vertical;
            this.mHorizonatalSplitter.Size = new Eto.Drawing.Size( 420, 462 );
            // 
            // mLibPartTreeView
            // 
            this.mLibPartTreeView.ID = "mLibPartTreeView";
            this.mLibPartTreeView.Size = new Eto.Drawing.Size( 420, 220 );
            this.mLibPartTreeView.SelectionChanged += LibPartTreeView_SelectionChanged;
            // 
            // mLibPartSearchLabel
            // 
            this.mLibPartSearchLabel.ID = "mLibPartSearchLabel";
            this.mLibPartSearchLabel.Size = new Eto.Drawing.Size( 100, 25 );
            this.mLibPartSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Library_Object;
            // 
            // mLibPartComboBox
            // 
            this.mLibPartComboBox.ID = "mLibPartComboBox";
            this.mLibPartComboBox.Size = new Eto.Drawing.Size( 100, 25 );
            this.mLibPartComboBox.SelectedValueChanged += LibPartComboBox_SelectedIndexChanged;
            this.mLibPartComboBox.TextChanged += LibPartComboBox_TextChanged;
            // 
            // mLibPartListView
            // 
            this.mLibPartListView.ID = "mLibPartListView";
            this.mLibPartListView.BackgroundColor = Eto.Drawing.Colors.White;
            this.mLibPartListView.Size = new Eto.Drawing.Size( 420, 220 );
            this.mLibPartListView.View = View.LargeIcon;
            this.mLibPartListView.ItemImageSize = new Size( 64, 64 );
            this.mLibPartListView.SelectedItemsChanged += LibPartListView_SelectedItemsChanged;
            // 
            // mParametersView
            // 
            this.mParametersView.ID = "mParametersView";
            this.mParametersView.BackgroundColor = Colors.White;
            this.mParametersView.AllowMultipleSelection = false;
            this.mParametersView.ShowHeader = true;
            this.mParametersView.Size = new Eto.Drawing.Size( 350, 442 );
            this.mParametersView.Columns.Add( LibraryParamCheck );
            this.mParametersView.Columns.Add( LibraryParamName );
            this.mParametersView.Columns.Add( LibraryParamType );
            this.mParametersView.Columns.Add( LibraryParamVariableName );
            this.mParametersView.CellFormatting += ParametersView_CellFormatting;

            this.LibraryParamCheck.HeaderText = string.Empty;
            this.LibraryParamCheck.Width = 20;
            this.LibraryParamCheck.Editable = true;

            this.LibraryParamName.HeaderText = Resources.Resources.ACLibPartSelector_InitializeComponent_Name;
            this.LibraryParamName.Width = 140;
            this.LibraryParamName.Resizable = true;

            this.LibraryParamType.HeaderText = Resources.Resources.ACLibPartSelector_InitializeComponent_Type;
            this.LibraryParamType.Width = 40;
            
            this.LibraryParamVariableName.HeaderText = Resources.Resources.ACLibPartSelector_InitializeComponent_Variable_Name;
            this.LibraryParamVariableName.Width = 130;
            this.LibraryParamVariableName.Resizable = true;
            // 
            // mParameterSearchLabel
            // 
            this.mParameterSearchLabel.ID = "mParameterSearchLabel";
            this.mParameterSearchLabel.Size = new Eto.Drawing.Size( 150, 25 );
            this.mParameterSearchLabel.Text = Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Parameter_;
            // 
            // mParameterSearchBox
            // 
            this.mParameterSearchBox.ID = "mParameterSearchBox";
            this.mParameterSearchBox.Size = new Eto.Drawing.Size( 100, 25 );
            this.mParameterSearchBox.TextChanged += ParameterSearchBox_TextChanged;
            // 
            // mSelectButton
            // 
            this.mSelectButton.ID = "mSelectButton";
            this.mSelectButton.Size = new Eto.Drawing.Size( 75, 26 );
            this.mSelectButton.Text = Resources.Resources.AC_Select_Button;
            this.mSelectButton.Enabled = false;
            this.mSelectButton.Click += OnSelectButtonClick;
            // 
            // mCancelButton
            // 
            this.mCancelButton.ID = "mCancelbutton";
            this.mCancelButton.Size = new Eto.Drawing.Size( 75, 26 );
            this.mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
            this.mCancelButton.Click += OnCancelButtonClick;
            // 
            // mPrameterWaitIndicator
            // 
            this.mParameterWaitIndicator.ID = "mParameterWaitIndicator";
            this.mParameterWaitIndicator.Size = new Eto.Drawing.Size( 161, 10);
            this.mParameterWaitIndicator.MinValue = 0;
            this.mParameterWaitIndicator.MaxValue = 10;
            this.mParameterWaitIndicator.Value = 0;
            // 
            // mMainWaitIndicator
            // 
            this.mMainWaitIndicator.ID = "mMainWaitIndicator";
            this.mMainWaitIndicator.Size = new Eto.Drawing.Size( 250, 10);
            this.mMainWaitIndicator.MinValue = 0;
            this.mMainWaitIndicator.MaxValue = 10;
            this.mMainWaitIndicator.Value = 0;
            // 
            // layout parts
            // 
            TableLayout leftLayout = new TableLayout( 1, 2 ) { Spacing = new Size( 5, 5 ), Padding = new Padding( 5 ) };

            TableLayout topLayout = new TableLayout( 2, 1 ) { Spacing = new Size( 5, 5 ) };

            topLayout.Add( mLibPartSearchLabel, 0, 0 );
            topLayout.Add( mLibPartComboBox, 1, 0 );

            leftLayout.Add( topLayout, 0, 0 );
            leftLayout.Add( mLibPartTreeView, 0, 1 );

            mHorizonatalSplitter.Panel1 = leftLayout;

            TableLayout rightLayout = new TableLayout( 1, 1 ) { Spacing = new Size( 5, 5 ), Padding = new Padding( 5 ) };

            rightLayout.Add( mLibPartListView, 0, 0 );

            mHorizonatalSplitter.Panel2 = rightLayout;
            mVerticalSplitter.Panel1 = mHorizonatalSplitter;

            TableLayout rightBottomParametersLayout = new TableLayout( 1, 2 ) { Spacing = new Size( 5, 5 ), Padding = new Padding( 5 ) };

            TableLayout parameterSearch = new TableLayout( 2, 1 ) { Spacing = new Size( 5, 5 ) };

            parameterSearch.Add( mParameterSearchLabel, 0, 0 );
            parameterSearch.Add( mParameterSearchBox, 1, 0 );

            rightBottomParametersLayout.Add( parameterSearch, 0, 0 );
            rightBottomParametersLayout.Add( mParametersView, 0, 1 );

            mVerticalSplitter.Panel2 = rightBottomParametersLayout;

            var layout = new DynamicLayout { DefaultSpacing = new Size( 1, 1 ), Padding = new Padding( 0 ) };

            TableLayout layout2 = new TableLayout( 1, 1 );
            layout2.Add( mVerticalSplitter, 0, 0, false, false );

            layout.Add( layout2, null, true );

            TableLayout layout3 = new TableLayout( 3, 1 ) { Padding = new Padding( 5 ) };

            layout3.SetColumnScale( 0, true );
            layout3.SetRowScale( 0, false );

            layout3.Add( mCancelButton, 1, 0 );
            layout3.Add( mSelectButton, 2, 0 );

            layout.Add( layout3, null, false );

            this.Content = layout;
            this.Size = new Eto.Drawing.Size( 740, 450 );
            this.ID = "ACLibPartSelector";
            this.Title = Resources.Resources.ACLibPartSelector_InitializeComponent_Select_ARCHICAD_Library_Part;
            this.Load += OnLoad;
            this.ShowInTaskbar = false;
            this.Topmost = true;
            this.LostFocus += OnDeactivate;
            this.Closed += OnClosed;
            this.Closing += Handle_Closing;
            this.Minimizable = false;
            this.Maximizable = false;
            this.Resizable = true;
        }
        #endregion

        #region Destructor
        /// <summary>
        /// For an instance that reaches finalization without being closed: removes the manager's
        /// event subscription and disposes the timer.
        /// </summary>
        ~AC_LibPart_Selector()
        {
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChanged;
            mTimer?.Dispose();
        }
        #endregion
        #region Web

        /// <summary>
        /// Shows the wait screen, awaits the parts for mType (passed as its integer value), builds
        /// the tree and then restores the main layout with the same buttons.
        /// </summary>
        private async void GetLibParts()
        {
            mVerticalSplitter.Visible = false;

            var waitLayout = new DynamicLayout { DefaultSpacing = new Size( 1, 1 ), Padding = new Padding( 0 ) };
            waitLayout.Add( null );
            waitLayout.AddCentered( mMainWaitIndicator );
            waitLayout.Add( null );

            TableLayout waitButtonLayout = new TableLayout( 3, 1 ) { Padding = new Padding( 5 ) };

            waitButtonLayout.SetColumnScale( 0, true );
            waitButtonLayout.SetRowScale( 0, false );

            // The buttons are placed in the wait layout so Cancel stays reachable while loading;
            // they are placed again in the final layout below.
            waitButtonLayout.Add( mCancelButton, 1, 0 );
            waitButtonLayout.Add( mSelectButton, 2, 0 );

            waitLayout.Add( waitButtonLayout, null, false );

            this.Content = waitLayout;

            List<AC_LibPart> libParts = await AC_LibPartManager.Instance.GetLibPartsAsync( ( int )mType );
            if ( libParts == null )
            {
                // With no result the wait screen stays up and only Cancel is of use, because
                // Select starts disabled.
                return;
            }

            mLibParts = libParts;

            mHorizonatalSplitter.Visible = true;
            mVerticalSplitter.Visible = true;

            // Tree population selects the node holding mSelected, which through
            // LibPartTreeView_SelectionChanged fills the icon grid before this layout becomes the
            // content.
            PopulateTreeView();

            mVerticalSplitter.Visible = true;

            var layout = new DynamicLayout { DefaultSpacing = new Size( 1, 1 ), Padding = new Padding( 0 ) };

            TableLayout layout2 = new TableLayout( 1, 1 );
            layout2.Add( mVerticalSplitter, 0, 0, false, false );

            layout.Add( layout2, null, true );

            TableLayout layout3 = new TableLayout( 3, 1 ) { Padding = new Padding(7) };

            layout3.SetColumnScale( 0, true );
            layout3.SetRowScale( 0, false );

            layout3.Add( mCancelButton, 1, 0 );
            layout3.Add( mSelectButton, 2, 0 );

            layout.Add( layout3, null, false );

            this.Content = layout;
        }

        /// <summary>
        /// Runs when the manager reports a change: it replaces mSelected with the result of cloning
        /// the default part for mType, and leaves mSelected as it is when no default is returned.
        /// The tree and grid are not rebuilt here.
        /// </summary>
        private async void OnLibPartsChanged( object sender, EventArgs args )
        {
            AC_LibPart defaultPart = await AC_LibPartManager.Instance.GetDefaultLibPartAsync( mType );
            if ( defaultPart == null )
            {
                return;
            }
            mSelected = AC_Utility.Object.Clone( defaultPart );

        }
        #endregion

        #region Treeview

        private void PopulateTreeView()
        {
            // The tree, the combo items and collection are cleared first, because InsertToTree
            // appends to collection and would otherwise add every entry twice.
            mLibPartTreeView.DataStore = null;
            mLibPartComboBox.Items.Clear();
            collection.Clear();



            // The root is a holder for the four category nodes; GetLibPartNode searches only below
            // it.
            TreeItem root = new TreeItem() { Key = "1", Text = "root" };
            TreeItem builtIn = new TreeItem
            {
                Key = Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text,
                Text = Resources.Resources.LibraryPart_Selector_Embedded_Libraries_Text,
                Image = AC_Utility.Image.ToEto( Resources.ImageResources.LibPart_Selector_EmbeddedLibraries )
            };
            root.Children.Add( builtIn );

            TreeItem external = new TreeItem
            {
                Key = Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text,
                Text = Resources.Resources.LibraryPart_Selector_Linked_Libraries_Text,
                Image = AC_Utility.Image.ToEto( Resources.ImageResources.LibPart_Selector_LinkedLibraries )
            };
            root.Children.Add( external );

            TreeItem BIMcloud = new TreeItem
            {
                Key = Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text,
                Text = Resources.Resources.LibraryPart_Selector_BIMcloud_BIMserver_Libraries_Text,
                Image = AC_Utility.Image.ToEto( Resources.ImageResources.LibPart_Selector_TWServerLibraries )
            };
            root.Children.Add( BIMcloud );

            TreeItem builtin = new TreeItem
            {
                Key = Resources.Resources.LibraryPart_Selector_Built_In_Libraries,
                Text = Resources.Resources.LibraryPart_Selector_Built_In_Libraries,
                Image = AC_Utility.Image.ToEto( Resources.ImageResources.LibPart_Selector_BuiltInLibraries )
            };
            root.Children.Add( builtin );

            foreach ( AC_LibPart libPart in mLibParts )
            {
                string childName = libPart.FullName;
                // Category 1 goes to the linked node, 2 to embedded, 3 to built-in and 4 to
                // BIMcloud; a part with any other category appears neither in the tree nor in the
                // combo box.
                switch ( libPart.Category )
                {
                    case 1:
                        InsertToTree( external, childName, libPart );
                        break;
                    case 2:
                        InsertToTree( builtIn, childName, libPart );
                        break;
                    case 3:
                        InsertToTree( builtin, childName, libPart );
                        break;
                    case 4:
                        InsertToTree( BIMcloud, childName, libPart );
                        break;
                }
            }

            if ( root != null )
            {
                mLibPartTreeView.DataStore = root;
            }

            // Setting SelectedItem raises SelectionChanged, which fills the icon grid and
            // reselects the part named like mSelected; the lookup yields null when no folder holds
            // that name.
            TreeItem newNode = GetLibPartNode( mSelected.Name );
            mLibPartTreeView.SelectedItem = newNode;

            mLibPartComboBox.Items.AddRange( collection );
        }

        /// <summary>
        /// Fills the icon grid with the parts stored in a folder node's Tag and selects the one
        /// named toSelect. It first hides the parameter pane without a progress bar, so parameters
        /// stay hidden until a part is selected.
        /// </summary>
        private void PopulateListView( TreeItem node, string toSelect )
        {
            mLibPartListView.ClearItems();
            ParametersView_HideParams( false );

            // Nodes without parts, such as category nodes or folders that hold only subfolders,
            // leave the grid empty.
            if ( node != null && node.Tag != null )
            {
                List<AC_LibPart> libParts = ( List<AC_LibPart> )node.Tag;
                // Sorts the node's own list in place, so the sorted order stays on the node for
                // later visits.
                libParts.Sort();
                int index = -1;
                for ( int i = 0; i < libParts.Count; i++ )
                {
                    AC_LibPart libPart = libParts[i];
                    IconItem item = new IconItem
                    {
                        Text = libPart.Name,
                        Image = libPart.Icon != null ? AC_Utility.Image.ResizeImage( libPart.Icon, 64, 64 ) : AC_Utility.Image.ResizeImage(Resources.ImageResources.ACObjectLarge, 64, 64),
                        Tag = libPart
                    };
                    // If several parts share the name, the last one wins; with no match, index
                    // stays at -1.
                    if ( libPart.Name.Equals( toSelect ) )
                    {
                        index = i;
                    }
                    mLibPartListView.AddItem( item );
                }
                mLibPartListView.SelectRow( index );
            }
        }

        /// <summary>
        /// Walks a '/'-separated path one segment per call, creating missing folder nodes, and adds
        /// the part to the Tag list of the node reached when one segment is left; that last segment
        /// is the part's own name and never becomes a node. For "Doors/Wood/D1" under a category
        /// node, "Doors" is found or created, the call repeats with "Wood/D1", then "Wood" is found
        /// or created, and with "D1" alone the part joins the list of "Wood".
        /// </summary>
        private void InsertToTree( TreeItem parent, string path, AC_LibPart libPart )
        {
            string[] pathParts = path.Split( '/' );
            if ( pathParts.Length > 1 )
            {
                // Strips the first segment and its slash to get the remainder for the recursive
                // call.
                string childPath = path.Substring( pathParts[0].Length + 1 );
                // Children are matched by Key, which holds the raw segment, so paths with a common
                // prefix share folder nodes.
                TreeItem child = null;
                foreach ( TreeItem childNode in parent.Children )
                {
                    // check if child already exists
                    if ( childNode.Key == pathParts[0] )
                    {
                        child = childNode;
                        break;
                    }
                }
                if ( child == null )
                {
                    // Folders under the built-in category (3) get the grey folder icon, all others
                    // the normal one.
                    TreeItem newChild = new TreeItem
                    {
                        Key = pathParts[0],
                        Text = pathParts[0],
                        Image = libPart.Category == 3 ? AC_Utility.Image.ToEto( Resources.ImageResources.Common_Folder_Grey ) : AC_Utility.Image.ToEto( Resources.ImageResources.Common_Folder_Normal )
                    };
                    parent.Children.Add( newChild );
                    // Siblings are re-sorted by Text after each insertion, so they stay
                    // alphabetical whatever order the parts arrive in.
                    parent.Children.Sort( ( x, y ) => { return x.Text.CompareTo( y.Text ); } );
                    InsertToTree( newChild, childPath, libPart );
                }
                else
                {
                    InsertToTree( child, childPath, libPart );
                }
            }

            // A path without '/' puts the part directly on parent, which can be a category node.
            if ( pathParts.Length == 1 )
            {
                if ( parent.Tag == null )
                {
                    parent.Tag = new List<AC_LibPart>() { libPart };
                }
                else
                {
                    ( ( List<AC_LibPart> )parent.Tag ).Add( libPart );
                }
                // Each part placed in the tree also becomes one combo box entry.
                collection.Add(new ListItem { Text = libPart.Name, Tag = libPart});
            }
        }

        /// <summary>
        /// Adds node, then all its descendants depth-first, with each parent before its children.
        /// </summary>
        private void GetAllNodes( TreeItem node, List<TreeItem> nodes )
        {
            nodes.Add( node );
            foreach ( TreeItem child in node.Children )
            {
                GetAllNodes( child, nodes );
            }
        }

        // For linking comboBox selection to tree and listview
        private TreeItem GetLibPartNode( string name )
        {
            if ( mLibPartTreeView.DataStore == null )
            {
                return null;
            }

            List<TreeItem> allNodes = new List<TreeItem>();
            TreeItem root = mLibPartTreeView.DataStore as TreeItem;
            foreach ( TreeItem node in root.Children )
            {
                GetAllNodes( node, allNodes );
            }
            // Returns the first folder in depth-first order whose parts include one with exactly
            // that name, or null when none does.
            return allNodes.FirstOrDefault( node => ( node.Tag != null && ( ( List<AC_LibPart> )node.Tag ).Any( libPart => libPart.Name.Equals( name ) ) ) );
        }
        #endregion

        #region Listeners

        private void LibPartTreeView_SelectionChanged( object sender, EventArgs e )
        {
            TreeItem selected = mLibPartTreeView.SelectedItem as TreeItem;
            // Passes mSelected's name so the previously chosen part is selected again if it lives
            // in the newly selected folder.
            PopulateListView( selected, mSelected != null ? mSelected.Name : string.Empty );
        }

        /// <summary>
        /// Takes the grid selection as mSelected, loads its parameters if needed and shows them, or
        /// clears mSelected and hides the pane when nothing is selected.
        /// </summary>
        private async void LibPartListView_SelectedItemsChanged( object sender, EventArgs e )
        {
            // Resets the parameter filter for the newly chosen part.
            mParameterSearchBox.Text = string.Empty;

            if ( mLibPartListView.SelectedItem != null )
            {
                IconItem item = mLibPartListView.SelectedItem as IconItem;
                mSelected = ( AC_LibPart )item.Tag;
                
                // Parameters are fetched once per part and cached on it; an empty list counts as
                // not yet fetched.
                if ( mSelected.Parameters.Count == 0 )
                {
                    // Shows the progress bar in the parameter pane and disables Select while the
                    // fetch runs.
                    ParametersView_HideParams( true );
                    // While this await is pending the user can select another part, so the
                    // parameters go to the part they were fetched for.
                    AC_LibPart requested = mSelected;
                    List<AC_LibParam> libParams = await AC_LibPartManager.Instance.GetLibPartParamsAsync( requested );
                    if ( libParams == null )
                    {
                        // When the fetch returns nothing, the pane keeps its progress bar and
                        // Select stays disabled.
                        return;
                    }
                    // Another selection of the same part may have filled the list while this one
                    // waited, so it is filled only if it is still empty.
                    if ( requested.Parameters.Count == 0 )
                    {
                        requested.Parameters.AddRange( libParams );
                    }
                    if ( mSelected != requested )
                    {
                        return;
                    }
                }

                PopulateParameterView( true );
            }
            else
            {
                mSelected = null;       
                ParametersView_HideParams( false );
            }
        }

        /// <summary>
        /// Puts the search row and the grid back into the lower pane; this is the only method that
        /// enables Select.
        /// </summary>
        private void ParametersView_ShowParams()
        {
            TableLayout rightBottomParameters = new TableLayout( 1, 2 ) { Spacing = new Size( 5, 5 ), Padding = new Padding( 5 ) };

            TableLayout parameterSearch = new TableLayout( 2, 1 ) { Spacing = new Size( 5, 5 ) };

            parameterSearch.Add( mParameterSearchLabel, 0, 0 );
            parameterSearch.Add( mParameterSearchBox, 1, 0 );

            rightBottomParameters.Add( parameterSearch, 0, 0 );
            rightBottomParameters.Add( mParametersView, 0, 1 );

            mVerticalSplitter.Panel2 = rightBottomParameters;
            mParametersView.Invalidate();
            mSelectButton.Enabled = true;
        }

        /// <summary>
        /// Replaces the lower pane with the centered progress bar, visible only when
        /// showProgressBar is true, and disables Select.
        /// </summary>
        private void ParametersView_HideParams( bool showProgressBar )
        {
            mParameterWaitIndicator.Visible = showProgressBar;
            DynamicLayout layout2 = new DynamicLayout { DefaultSpacing = new Size( 5, 5 ), Padding = new Padding( 10 ) };

            layout2.Add( null );
            layout2.AddCentered( mParameterWaitIndicator );
            layout2.Add( null );

            mVerticalSplitter.Panel2 = layout2;
            mSelectButton.Enabled = false;
        }

        /// <summary>
        /// Builds a fresh grid each time parameters are listed, reusing the same column objects;
        /// the previous grid is replaced in the field.
        /// </summary>
        private void RecreateParameterView()
        {
            mParametersView = new ACGridView();
            this.mParametersView.ID = "mParametersView";
            this.mParametersView.BackgroundColor = Colors.White;
            this.mParametersView.AllowMultipleSelection = false;
            this.mParametersView.ShowHeader = true;
            this.mParametersView.Size = new Eto.Drawing.Size( 350, 440 );
            this.mParametersView.Columns.Add( LibraryParamCheck );
            this.mParametersView.Columns.Add( LibraryParamName );
            this.mParametersView.Columns.Add( LibraryParamType );
            this.mParametersView.Columns.Add( LibraryParamVariableName );
            this.mParametersView.CellFormatting += ParametersView_CellFormatting;
        }

        /// <summary>
        /// Rebuilds the grid with mSelected's parameters that match the search text, keeping a
        /// group header only when at least one parameter under it matches.
        /// </summary>
        private void PopulateParameterView( bool show )
        {
            RecreateParameterView();
            string toSearch = this.mParameterSearchBox.Text;

            SelectableFilterCollection<LibpartParamPOCO> thisSource = new SelectableFilterCollection<LibpartParamPOCO>( this.mParametersView );
            if ( mSelected.Parameters != null )
            {
                LibpartParamPOCO groupItemRelay = null;
                int found = 0; 
                foreach ( AC_LibParam param in mSelected.Parameters )
                {
                    // Parameters with bit 128 or bit 64 set in Flags are never listed.
                    if ( param != null && ( param.Flags & 128 ) == 0 && ( param.Flags & 64 ) == 0 )
                    {
                        // Every group item is first added as a header; found counts the matching
                        // parameters that follow the latest header.
                        if ( param.IsGroupItem )
                        {
                            // A previous header with no matches under it is removed. With search
                            // "wid", group A followed by Width and Height, then group B followed
                            // by Depth, A and Width stay, and B is dropped by the check after the
                            // loop.
                            if ( groupItemRelay != null && found == 0)
                            {
                                thisSource.Remove( groupItemRelay );
                            }
                            groupItemRelay = new LibpartParamPOCO( param );
                            thisSource.Add( groupItemRelay );
                            found = 0;
                        }
                        else
                        {
                            // Case-insensitive substring match; empty search text matches every
                            // parameter, since IndexOf of an empty string returns 0.
                            if ( param.NameDescription.IndexOf( toSearch, StringComparison.OrdinalIgnoreCase ) > -1 )
                            {
                                thisSource.Add( new LibpartParamPOCO( param ) );
                                found++;
                            }
                        }
                    }
                }
                if ( groupItemRelay != null && found == 0)
                {
                    thisSource.Remove( groupItemRelay );
                }

                // The data cells are rebuilt with typed bindings to the LibpartParamPOCO
                // properties shown in each column.
                LibraryParamCheck.DataCell = new LibpartParamCustomCheckCell();
                LibraryParamName.DataCell = new TextBoxCell{ Binding = Binding.Property( ( LibpartParamPOCO r ) => r.LibraryParamName ) };
                LibraryParamType.DataCell = new ImageViewCell { Binding = Binding.Property((LibpartParamPOCO r) => r.LibraryParamType) };
                LibraryParamVariableName.DataCell = new TextBoxCell { Binding = Binding.Property( ( LibpartParamPOCO r ) => r.LibraryParamVariableName ) };
                mParametersView.DataStore = thisSource;

                // The search box handler passes false and shows the pane itself.
                if ( show )
                {
                    ParametersView_ShowParams();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid for the new filter and shows it. ParametersView_ShowParams moves the
        /// search box into a new layout, so focus is set back and the caret goes to the end to let
        /// typing continue.
        /// </summary>
        private void ParameterSearchBox_TextChanged( object sender, EventArgs e )
        {
            PopulateParameterView( false );
            ParametersView_ShowParams();
            mParameterSearchBox.Focus();
            mParameterSearchBox.Selection = default( Range<int> );
            if ( mParameterSearchBox.Text.Count() != 0 )
            {
                mParameterSearchBox.CaretIndex = mParameterSearchBox.Text.Count();
            }
        }

        /// <summary>
        /// Selecting the tree node raises SelectionChanged, which fills the grid using mSelected's
        /// name; the following PopulateListView call then selects the part chosen in the combo box
        /// instead.
        /// </summary>
        private void LibPartComboBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( mLibPartComboBox.SelectedValue != null )
            {
                ListItem item = mLibPartComboBox.SelectedValue as ListItem;
                AC_LibPart libPart = item.Tag as AC_LibPart;
                TreeItem newNode = GetLibPartNode( libPart.Name );
                mLibPartTreeView.SelectedItem = newNode;
                PopulateListView( newNode, libPart != null ? libPart.Name : string.Empty );
            }
        }

        /// <summary>
        /// Narrows the combo list to parts whose name contains the typed text, ignoring case under
        /// the current UI culture; empty text restores the whole collection. Typing "win" keeps
        /// "Window 1" and drops "Door 1".
        /// </summary>
        private void LibPartComboBox_TextChanged( object sender, EventArgs e )
        {
            ListItemCollection newCollection = new ListItemCollection();
            if ( mLibPartComboBox.Text == string.Empty )
            {
                newCollection = collection;
            }
            else
            {
                string toSearch = mLibPartComboBox.Text;
                CompareInfo cmpInfo = CultureInfo.CurrentUICulture.CompareInfo;
                foreach ( IListItem item in collection )
                {
                    if ( cmpInfo.IndexOf( item.Text, toSearch, CompareOptions.IgnoreCase ) >= 0 )
                    {
                        newCollection.Add( item );
                    }
                }
            }
            mLibPartComboBox.Items.Clear();
            mLibPartComboBox.Items.AddRange( newCollection );
            mLibPartComboBox.AutoComplete = true;
            mLibPartComboBox.Invalidate();
        }

        /// <summary>
        /// Group headers get a bold font and parameters a regular one; a cell whose font is null
        /// keeps its default.
        /// </summary>
        private void ParametersView_CellFormatting( object sender, GridCellFormatEventArgs e )
        {
            LibpartParamPOCO item = e.Item as LibpartParamPOCO;
            if ( item != null )
            {
                if ( item.LibParam.IsGroupItem )
                {
                    if ( e.Font != null )
                    {
                        e.Font = new Font( e.Font.FamilyName, e.Font.Size, FontStyle.Bold, FontDecoration.None );
                    }
                }
                else
                {
                    if ( e.Font != null )
                    {
                        e.Font = new Font( e.Font.FamilyName, e.Font.Size, FontStyle.None, FontDecoration.None );
                    }
                }
            }
        }

        /// <summary>
        /// Releases what keeps the dialog alive after closing: the manager's event subscription and
        /// the running timer.
        /// </summary>
        private void OnClosed( object sender, EventArgs eventArgs )
        {
            mCancellationToken.Cancel();
            AC_LibPartManager.Instance.LibPartsChanged -= OnLibPartsChanged;
            mTimer?.Stop();
        }
        #endregion
    }
}
