/*
 * A panel for picking an attribute from a folder tree, with filter toggle buttons and a name
 * search above it. Each toggle, search-text change or name-header click rebuilds the whole tree
 * from the provider's folder structure, replaces the data store and fires the DataStoreChanged
 * property event. SelectionManager and TreeStateManager handle that event to restore the selection
 * and expanded folders on the new rows, and TooltipManager shows tooltips on hover. Selection
 * changes are resolved to attributes and re-raised through SelectionChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using ArchiCAD.Collection;
using ArchiCAD.Environment;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.ModelVisualization.Attributes.Filters;
using ArchiCAD.Resources;
using IPickerVisualizer = ArchiCAD.ModelVisualization.Attributes.IPickerVisualizer;
using VisualFilters = ArchiCAD.ModelVisualization.Attributes.VisualFilters;

namespace ArchiCAD.UI
{
    public sealed partial class HierarchicalAttributeControl<TAttribute> : Panel where TAttribute : IAttribute
    {
        public event EventHandler<SelectionChangedEventArgs<TAttribute>> SelectionChanged;

        public static Size ThumbnailSize = new(20, 20);
        /// <summary>
        /// Names of events raised with TreeView.Properties.TriggerEvent; the nested managers
        /// subscribe to them in their constructors.
        /// </summary>
        public const string DataStoreChangedEvent = "DataStoreChanged";
        public const string SearchModeChangedEvent = "SearchModeChanged";
        /// <summary>
        /// ID of the name column, which OnCellFormatting checks so only that cell is bolded.
        /// </summary>
        private static string NameId = "NameId";

        private IPickerDescriptor<TAttribute> Descriptor { get; }
        private IAttributeProvider AttributeProvider { get; }
        /// <summary>
        /// The combined filter that decides which attributes CreateNode shows; it is fed by active
        /// toggle buttons, persistent filters and the search text.
        /// </summary>
        private CompoundFilter<TAttribute> Filter { get; } = new();
        private SelectionManager SelectionHandler { get; }
        private TreeStateManager TreeStateHandler { get; }
        private TooltipManager TooltipProvider { get; } = new();

        /// <summary>
        /// Looks up the stored id through the attribute provider on each read.
        /// </summary>
        public TAttribute Selected
        {
            get
            {
                var attribute = SelectionHandler.Selection;
                return AttributeProvider.GetAttribute<TAttribute>(attribute);
            }
        }

        private TreeGridView TreeView { get; } = new();
        private TextBox SearchBox { get; } = new();
        private Button ClearSearchButton { get; } = new();
        private TableLayout SearchLayout { get; } = new(2, 1) { Spacing = new Size(0, 5), Padding = new Padding(0) };

        /// <summary>
        /// Order matters here. InitializeComponent builds the columns and filter buttons and adds
        /// the active visual filters. The managers must subscribe before PopulateTreeView fires
        /// DataStoreChanged. SelectionManager is created first, so its handler is registered before
        /// TreeStateManager's.
        /// </summary>
        public HierarchicalAttributeControl(IPickerDescriptor<TAttribute> descriptor, IAttributeProvider attributeProvider, TAttribute selected)
        {
            Descriptor = descriptor;
            AttributeProvider = attributeProvider;
            InitializeComponent();
            SelectionHandler = new SelectionManager(TreeView, selected);
            SelectionHandler.SelectionChanged += OnSelectionChanged;
            SelectionHandler.HoverChanged += OnHoverChanged;
            TreeStateHandler = new TreeStateManager(TreeView);
            CreateFilters();
            PopulateTreeView();
        }

        private void CreateFilters()
        {
            foreach (var filter in Descriptor.Filters.PersistentFilters)
            {
                Filter.AddFilter(filter);
            }
        }

        /// <summary>
        /// DataStoreChanged is raised right after the new collection is assigned, so the managers
        /// restore selection and expansion before ReloadItem(root) is called.
        /// </summary>
        private void PopulateTreeView()
        {
            var root = CreateNode(AttributeProvider.GetFolderStructure<TAttribute>().Root);
            TreeView.DataStore = new TreeGridItemCollection { root };
            TreeView.Properties.TriggerEvent(DataStoreChangedEvent, TreeView, EventArgs.Empty);
            TreeView.ReloadItem(root);
        }

        /// <summary>
        /// Builds the item for a folder and its subtree. A subfolder is kept only if it has at
        /// least one child after filtering, so a folder whose attributes are all filtered out and
        /// whose subfolders are empty disappears; the node passed in, such as the root, is always
        /// returned. Attributes the provider can't resolve are skipped, and children are sorted
        /// with NameSorter in the direction stored in the descriptor.
        /// </summary>
        private TreeGridItem CreateNode(TreeNode<Folder> folder)
        {
            IPickerVisualizer folderVisualizer = folder.IsRoot ? new RootFolderPickerVisualizer(folder.Data, Descriptor.RootFolder) : new FolderPickerVisualizer(folder.Data);
            var item = new TreeGridItem { Tag = folderVisualizer, Expanded = true };

            foreach (var subfolder in folder)
            {
                var subfolderItem = CreateNode(subfolder);
                if (subfolderItem.Children.Count > 0)
                {
                    item.Children.Add(subfolderItem);
                }
            }

            foreach (var attributeId in folder.Data.AttributeIds)
            {
                var attribute = AttributeProvider.GetAttribute<TAttribute>(attributeId);
                if (attribute == null || !Filter.IsVisible(attribute))
                {
                    continue;
                }

                var attributeVisualizer = Descriptor.CreatePickerVisualizer(attribute);
                item.Children.Add(new TreeGridItem { Tag = attributeVisualizer });
            }

            item.Children.Sort(new NameSorter { IsAscending = Descriptor.Status.IsAscendingSort });
            return item;
        }

        /// <summary>
        /// Adds the filter when addOrUpdate is true and removes it otherwise; callers rebuild the
        /// tree afterwards.
        /// </summary>
        private void UpdateFilter(IFilter<TAttribute> filter, bool addOrUpdate)
        {
            if (addOrUpdate)
            {
                Filter.AddFilter(filter);
            }
            else
            {
                Filter.RemoveFilter(filter);
            }
        }

        /// <summary>
        /// The button's Tag holds the visual filter set in CreateFilterLayout. A new filter is
        /// created from it, and its active state is saved in Descriptor.Status, which
        /// CreateFilterLayout reads for the initial checked state. The tree is then rebuilt.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs args)
        {
            if (sender is not ToggleButton button)
            {
                return;
            }

            if (button?.Tag is not VisualFilters.IFilter<TAttribute> buttonData)
            {
                return;
            }

            IFilter<TAttribute> newFilter = buttonData.CreateFilter();

            Descriptor.Status.SetFilterActiveStatus(newFilter.Id, button.Checked);
            UpdateFilter(newFilter, button.Checked);

            PopulateTreeView();
        }

        /// <summary>
        /// The name column is recognised by its header text; clicking it flips the stored sort
        /// direction and rebuilds.
        /// </summary>
        private void OnColumnHeaderClick(object sender, GridColumnEventArgs e)
        {
            if (e.Column.HeaderText == Resources.Resources.AttributePicker_NameColumn)
            {
                Descriptor.Status.IsAscendingSort = !Descriptor.Status.IsAscendingSort;
                PopulateTreeView();
            }
        }

        /// <summary>
        /// Non-empty text means search mode. The clear button appears with 5 pixels of spacing,
        /// TreeStateManager is told before the rebuild so it expands all rows, and a NameFilter on
        /// the text is added. Empty text removes the name filter, so the saved expansion returns.
        /// </summary>
        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            var isClearButtonVisible = !string.IsNullOrEmpty(SearchBox.Text);

            ClearSearchButton.Visible = isClearButtonVisible;
            SearchLayout.Spacing = new Size(isClearButtonVisible ? 5 : 0, 5);

            TreeView.Properties.TriggerEvent(SearchModeChangedEvent, TreeView, new TreeStateManager.SearchModeChangedEventArgs(isClearButtonVisible));

            UpdateFilter(new NameFilter<TAttribute>(SearchBox.Text, AttributeProvider), isClearButtonVisible);
            PopulateTreeView();
        }

        /// <summary>
        /// Clearing the text raises TextChanged, so OnSearchTextChanged ends search mode and
        /// rebuilds.
        /// </summary>
        private void OnClearButtonClick(object sender, EventArgs e)
        {
            SearchBox.Text = string.Empty;
        }

        /// <summary>
        /// Only the name cell of the row holding the current Selection is bolded, and only when the
        /// control started with a selection.
        /// </summary>
        private void OnCellFormatting(object sender, GridCellFormatEventArgs e)
        {
            if (SelectionHandler.InitialSelection == null)
            {
                return;
            }

            if (e.Item is not TreeGridItem item)
            {
                return;
            }

            var isSelected = SelectionHandler.Selection == (item.Tag as IPickerVisualizer)?.Id;
            e.Font = new Font(isSelected && e.Column.ID == NameId ? SystemFont.Bold : SystemFont.Default);
        }

        /// <summary>
        /// Does nothing for descriptors without tooltips. A null id, or one the provider can't
        /// resolve to an attribute, hides the tooltip; otherwise a tooltip is shown beside the
        /// hovered row's bounds.
        /// </summary>
        private void OnHoverChanged(object sender, SelectionManager.HoverChangedEventArgs e)
        {
            if (!Descriptor.HasTooltip)
            {
                return;
            }

            var attribute = AttributeProvider.GetAttribute<TAttribute>(e.ItemId);

            if (attribute == null || e.ItemId == null)
            {
                TooltipProvider.Hide();
                return;
            }

            TooltipProvider.Show(Descriptor.CreateTooltipVisualizer(attribute), e.ItemBounds);
        }

        /// <summary>
        /// Hides any tooltip, then forwards the attribute with the negated ContextChanged flag:
        /// true for a click, false when the selection was reapplied after a rebuild.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionManager.SelectionChangedEventArgs e)
        {
            var attribute = AttributeProvider.GetAttribute<TAttribute>(e.ItemId);
            TooltipProvider.Hide();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs<TAttribute>(attribute, !e.ContextChanged));
        }

        /// <summary>
        /// The panel is 362 by 564 and the tree 362 by 534 with 24-pixel rows. The filter row with
        /// the search box sits on top and the tree takes the remaining height. InitializeTreeView
        /// runs here, before the managers exist.
        /// </summary>
        private void InitializeComponent()
        {
            TreeView.ID = "TreeView";
            TreeView.Border = BorderType.None;
            TreeView.Size = new Size(362, 534);
            TreeView.ShowHeader = true;
            TreeView.RowHeight = 24;
            TreeView.AllowEmptySelection = true;
            TreeView.AllowColumnReordering = false;
            TreeView.AllowMultipleSelection = false;
            TreeView.ColumnHeaderClick += OnColumnHeaderClick;
            TreeView.CellFormatting += OnCellFormatting;
            TreeView.Style = UI.Styles.AttributePickerTreeStyle;
            TreeView.Focus();

            InitializeTreeView();

            SearchBox.ID = "SearchBox";
            SearchBox.Size = new Size(362, 25);
            SearchBox.PlaceholderText = Resources.Resources.Search;
            SearchBox.TextChanged += OnSearchTextChanged;
            SearchBox.Enabled = true;
            ClearSearchButton.ID = "ClearButton";
            ClearSearchButton.Size = new Size(25, 25);
            ClearSearchButton.Image = EtoImages.ButtonIcons.CancelSearch;
            ClearSearchButton.Click += OnClearButtonClick;
            ClearSearchButton.Enabled = true;
            ClearSearchButton.Visible = false;
            ClearSearchButton.Style = UI.Styles.AttributePickerButtonStyle;

            SearchLayout.Add(SearchBox, 0, 0, true, false);
            SearchLayout.Add(ClearSearchButton, 1, 0, false, false);

            TableLayout treeViewLayout = new TableLayout(1, 1) { Spacing = new Size(5, 5) };
            treeViewLayout.TabIndex = 0;
            treeViewLayout.Add(TreeView, 0, 0, true, true);
            

            DynamicLayout mainLayout = new()
            {
                DefaultSpacing = new Size(1, 1),
                Padding = new Padding(0)
            };
            mainLayout.Add(CreateFilterLayout());
            mainLayout.Add(treeViewLayout, yscale: true);
            Content = mainLayout;

            Size = new Size(362, 564);
            ID = "AttributeSelector";
        }

        /// <summary>
        /// The name column takes what is left of 342 pixels after the descriptor's own columns,
        /// with a minimum of 100. Example: columns of 80 and 60 leave 202, while columns totalling
        /// 300 give 100. Its cells show the visualizer's thumbnail at ThumbnailSize and its name.
        /// </summary>
        private void InitializeTreeView()
        {
            var nameColWidth = Math.Max(100, 342 - Descriptor.Columns.Sum(column => column.Width));
            TreeView.Columns.Add(new GridColumn
            {
                ID = NameId,
                HeaderText = Resources.Resources.AttributePicker_NameColumn,
                Width = nameColWidth,
                AutoSize = false,
                Editable = false,
                Sortable = true,
                DataCell = new ImageTextCell
                {
                    ImageBinding = Binding.Property<TreeGridItem, Image>(d => (d.Tag as IPickerVisualizer).RenderImage(ThumbnailSize)),
                    TextBinding = Binding.Property<TreeGridItem, string>(d => (d.Tag as IPickerVisualizer).Name),
                    Style = UI.Styles.BorderlessCellStyle
                }
            });

            foreach (GridColumn column in Descriptor.Columns)
            {
                TreeView.Columns.Add(column);
            }
        }

        /// <summary>
        /// Creates one toggle button per visual filter, checked according to the descriptor's saved
        /// state. Filters saved as active are added to Filter here, so the first rebuild already
        /// applies them. The search layout follows the buttons in the same row.
        /// </summary>
        private DynamicLayout CreateFilterLayout()
        {
            var topLayout = new DynamicRow();
            if (Descriptor.Filters.VisualFilters.Any())
            {
                var rightButtonLayout = new TableRow();
                foreach (VisualFilters.IFilter<TAttribute> filterButton in Descriptor.Filters.VisualFilters)
                {
                    var persistentFilter = filterButton.CreateFilter();
                    var active = Descriptor.Status.IsFilterActive(persistentFilter.Id);
                    if (active)
                    {
                        Filter.AddFilter(persistentFilter);
                    }

                    var button = new ToggleButton()
                    {
                        Size = new Size(25, 25),
                        Image = (Image)filterButton.Icon,
                        Tag = filterButton,
                        Checked = active,
                        Enabled = true,
                        Visible = true,
                        Style = UI.Styles.AttributePickerToggleButtonStyle,
                    };
                    button.CheckedChanged += OnCheckedChanged;
                    rightButtonLayout.Cells.Add(new TableCell(button, false));
                }

                topLayout.Add(new TableLayout(rightButtonLayout) { Spacing = new Size(1, 0) });
            }

            topLayout.Add(SearchLayout);

            return new DynamicLayout(topLayout)
            {
                DefaultSpacing = new Size(5, 5),
                Padding = new Padding(5)
            };
        }

        /// <summary>
        /// Folders sort before attributes in either direction. Two items of the same visualizer
        /// type compare by name with the invariant culture, with the operands swapped for
        /// descending order. Example: folder "Zones" precedes attribute "Alpha", and in descending
        /// order "Beta" precedes "Alpha".
        /// </summary>
        private class NameSorter : IComparer<ITreeGridItem>
        {
            public bool IsAscending { get; set; }
            public int Compare(ITreeGridItem first, ITreeGridItem second)
            {
                var firstTreeItem = first as TreeGridItem;
                var secondTreeItem = second as TreeGridItem;
                var firstItemVisualizer = firstTreeItem.Tag as IPickerVisualizer;
                var secondItemVisualizer = secondTreeItem.Tag as IPickerVisualizer;
                if (firstItemVisualizer.GetType() == secondItemVisualizer.GetType())
                {
                    return Comparer.DefaultInvariant.Compare(IsAscending ? firstItemVisualizer.Name : secondItemVisualizer.Name, 
                        IsAscending ? secondItemVisualizer.Name : firstItemVisualizer.Name);
                }

                return firstItemVisualizer is FolderPickerVisualizer ? -1 : 1;
            }
        }
    }
}
