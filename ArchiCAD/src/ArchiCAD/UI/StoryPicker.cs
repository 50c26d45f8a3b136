/*
 * Lists the provider's stories in a sorted multi-select grid and preselects the given ones. Each
 * row's Tag holds a StoryItemSelectorDialogVisualizer, and both the columns and SelectedStories
 * read the story back through it. Select is enabled only while a row is selected, and the two
 * buttons close the form with Ok or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Model.Viewpoints;
using Eto.Forms;

namespace ArchiCAD.UI
{
    internal sealed class StoryPicker : ModalForm
    {
        public IEnumerable<Story> SelectedStories => StoryGridView.SelectedItems
            .OfType<GridItem>()
            .Select(i => (i.Tag as StoryItemSelectorDialogVisualizer)?.DataValue);

        private GridView StoryGridView { get; } = new GridView();

        public StoryPicker(IViewpointProvider provider, IEnumerable<Story> selectedStories = null)
        {
            InitializeComponent();
            // Columns and handlers must exist before rows are loaded. A null selection becomes
            // empty so the Contains calls below cannot fail.
            PopulatePicker(provider, selectedStories ?? Enumerable.Empty<Story>());
        }

        private void PopulatePicker(IViewpointProvider provider, IEnumerable<Story> selected)
        {
            List<Story> stories = provider.GetViewpoints<Story>().OrderBy(s => s).ToList();

            StoryGridView.DataStore = new DataStoreCollection<GridItem>(stories.Select(s =>
                new GridItem { Tag = new StoryItemSelectorDialogVisualizer(s) }));

            // Guarded so Last() is never called when no preselected story is among the rows.
            if (stories.Any(s => selected.Contains(s)))
            {
                // Row numbers equal positions in the sorted list. For example, stories [A,B,C]
                // with C and A preselected give rows 0 and 2, and the view scrolls to row 2.
                StoryGridView.SelectedRows = stories.Where(s => selected.Contains(s)).Select(s => stories.IndexOf(s));
                StoryGridView.ScrollToRow(StoryGridView.SelectedRows.Last());
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            SelectButton.Enabled = SelectedStories.Any();
        }
        
        private Button SelectButton { get; set; }
        
        private Button CancelButton { get; set; }

        void InitializeComponent()
        {
            StoryGridView.ID = "StoryGridView";
            StoryGridView.Border = BorderType.None;
            StoryGridView.ShowHeader = true;
            StoryGridView.RowHeight = 24;
            StoryGridView.AllowEmptySelection = true;
            StoryGridView.AllowColumnReordering = false;
            StoryGridView.AllowMultipleSelection = true;
            StoryGridView.SelectionChanged += OnSelectionChanged;
            StoryGridView.Style = UI.Styles.VisibleVerticalScrollBarStyle;
            StoryGridView.Columns.Add(new GridColumn
            {
                Sortable = false,
                Editable = false,
                AutoSize = false,
                Width = 40,
                HeaderText = Resources.Resources.ACStorySelector_InitializeComponent_No_,
                DataCell = new ImageTextCell
                {
                    Style = UI.Styles.BorderlessCellStyle,
                    TextBinding = Binding.Property<GridItem, string>(d => 
                        (d.Tag as StoryItemSelectorDialogVisualizer).FloorNumber.ToString(CultureInfo.InvariantCulture))
                }
            });
            StoryGridView.Columns.Add(new GridColumn
            {
                Sortable = false,
                Editable = false,
                AutoSize = false,
                Width = 180,
                HeaderText = Resources.Resources.ACStorySelector_InitializeComponent_Name,
                DataCell = new ImageTextCell
                {
                    Style = UI.Styles.BorderlessCellStyle,
                    TextBinding = Binding.Property<GridItem, string>(d => 
                        (d.Tag as StoryItemSelectorDialogVisualizer).StoryName)
                }
            });
            StoryGridView.Columns.Add(new GridColumn
            {
                Sortable = false,
                Editable = false,
                AutoSize = false,
                Width = 80,
                HeaderText = Resources.Resources.ACStorySelector_InitializeComponent_Elevation,
                DataCell = new ImageTextCell
                {
                    Style = UI.Styles.BorderlessCellStyle,
                    TextBinding = Binding.Property<GridItem, string>(d => 
                        (d.Tag as StoryItemSelectorDialogVisualizer).FloorLevel.ToString(CultureInfo.InvariantCulture))
                }
            });

            SelectButton = new Button
            {
                Text = Resources.Resources.AC_Select_Button,
                Size = new Eto.Drawing.Size(70, 23)
            };
            SelectButton.Click += (s, e) => Close(ModalResult.Ok);
            SelectButton.Enabled = SelectedStories.Any();
            
            CancelButton = new Button
            {
                Text = Resources.Resources.AC_Cancel_Button,
                Size = new Eto.Drawing.Size(70, 23)
            };
            CancelButton.Click += (s, e) => Close(ModalResult.Cancel);

            TableLayout buttonLayout = new TableLayout(2, 1)
            {
                Padding = new Eto.Drawing.Padding(5),
                Spacing = new Eto.Drawing.Size(5, 5)
            };

            buttonLayout.Add(CancelButton, 0, 0, true, false);
            buttonLayout.Add(SelectButton, 1, 0, true, false);

            DynamicLayout dynamicLayout = new DynamicLayout();
            dynamicLayout.Add(StoryGridView, yscale: true);
            dynamicLayout.Add(buttonLayout, yscale: false);

            ID = "StoryPicker";
            this.Size = new Eto.Drawing.Size(320, 180);
            Content = dynamicLayout;
        }
    }
}
