/*
 * Lets the user pick a hotlink source file (.pln or .mod) and line up its stories with the host
 * model's stories, storing the result in a HotlinkModule. The constructor builds both story lists,
 * creates the layouts and then fills them. The Browse button and the reload path both load a
 * module through AC_CommandProcessor; Browse then runs the same fill steps again. Selection
 * changes in the filter and mapper combo boxes reach FillStoryMapperGrid through FilterChanged and
 * MatchChanged. That method redraws the side-by-side story grid and ends by calling
 * SetModuleAttributes, so the module's range, reference floor and floor difference are rewritten
 * on each rebuild. OK and Cancel only set DialogResult and close the dialog.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Eto.Forms;
using Eto.Drawing;

namespace ArchiCAD.UI
{
    internal sealed class HotlinkModuleSelector : Dialog
    {
        #region ContextData

        /// <summary>
        /// The module being edited, null until a file is loaded. SetModuleAttributes writes its
        /// StoryRange, FloorDifference and ReferenceFloorIndex while the dialog is still open, so
        /// callers must check DialogResult before using it.
        /// </summary>
        public Model.Elements.HotlinkModule HotlinkModule { get; private set; }
        /// <summary>
        /// Hides the base Dialog's DialogResult. Only the OK, Cancel and Escape handlers set it,
        /// just before they call Close.
        /// </summary>
        public new DialogResult DialogResult { get; private set; }

        #endregion

        #region Fields

        /// <summary>
        /// Story elevations and floor levels are multiplied by this factor and rounded to two
        /// decimals for combo box text only; stored values are left unscaled.
        /// </summary>
        double conversionFactor;

        #endregion

        #region Controls

        private readonly Button browseButton;
        private readonly ProgressBar progressBar;

        //File Browser
        private readonly Label hotlinkPath;

        //Story Filter
        private readonly RadioButtonList storyFilterRadioButton;
        /// <summary>
        /// Lists the hotlink stories in hotlinkStories order. Its SelectedIndex picks the one story
        /// used in single-story mode and is kept equal to hotlinkStoryComboBox's index.
        /// </summary>
        private readonly ComboBox storyFilterBox;

        //Story Mapper
        private readonly ComboBox hostStoryComboBox;
        private readonly ComboBox hotlinkStoryComboBox;
        /// <summary>
        /// Column 0 holds the host story name, column 1 a status icon and column 2 the hotlink
        /// story name; FillStoryMapperGrid writes GridItem values at these same indexes.
        /// </summary>
        private readonly GridView storyMapperGrid;

        //Layouts
        private readonly TableLayout fileBrowserLayout;
        private readonly TableLayout storyFilterLayout;
        private readonly TableLayout storyMapperLayout;
        /// <summary>
        /// Holds the warning icon and text under the grid; it is shown only when some grid row has
        /// no host story.
        /// </summary>
        private readonly TableLayout storyMapperWarningLayout;
        private readonly TableLayout okCancelButtonLayout;
        private readonly Layout buttonsLayout;

        //OK/Cancel Buttons
        private readonly Button okButton;
        private readonly Button cancelButton;

        //Icons
        private readonly Icon OK;
        /// <summary>
        /// OKAnchor marks the row where the chosen host and hotlink stories line up, OK marks other
        /// rows that have both names, and Warning marks rows with no host story.
        /// </summary>
        private readonly Icon OKAnchor;
        private readonly Icon Warning;
        private readonly Label warningText;
        private readonly Icon WarningInfoIcon;

        #endregion

        private Environment.IViewpointProvider ViewpointProvider { get; }
        /// <summary>
        /// True while editing a module passed to the constructor, so SetIndexes restores the stored
        /// selection instead of the defaults. Loading a new file through Browse sets it to false.
        /// </summary>
        private bool isReload { get; set; }
        /// <summary>
        /// Host stories sorted by FloorLevel from highest to lowest. Combo box and grid indexes are
        /// positions in this order, which is why the code reads stories back with
        /// ElementAt(SelectedIndex). As a deferred LINQ query, each Count or ElementAt call reruns
        /// the Select and the sort.
        /// </summary>
        private IOrderedEnumerable<ModelVisualization.HotlinkStoryVisualizer> hostStories{get;set;}
        /// <summary>
        /// Hotlink stories sorted by Elevation from highest to lowest, indexed the same way as
        /// hostStories.
        /// </summary>
        private IOrderedEnumerable<ModelVisualization.HotlinkStoryInfoVisualizer> hotlinkStories { get; set; }

        public HotlinkModuleSelector(Environment.IViewpointProvider viewpointProvider, Model.Elements.HotlinkModule hotlinkModule = null)
        {
            ViewpointProvider = viewpointProvider;
            HotlinkModule = hotlinkModule;
            isReload = hotlinkModule != null;
            conversionFactor = AC_Utility.Geometry.GetScaleFactor();

            browseButton = new Button();
            progressBar = new ProgressBar { Indeterminate = true, Visible = false };
            hotlinkPath = new Label();
            storyFilterRadioButton = new RadioButtonList();
            storyFilterBox = new ComboBox();
            hostStoryComboBox = new ComboBox();
            hotlinkStoryComboBox = new ComboBox();
            storyMapperGrid = new GridView();
            fileBrowserLayout = new TableLayout(4, 1) { Spacing = new Size(10, 5) };
            storyFilterLayout = new TableLayout(1, 2) { Spacing = new Size(0, 5) };
            storyMapperLayout = new TableLayout(1, 4) { Spacing = new Size(0, 5) };
            storyMapperWarningLayout = new TableLayout(2, 1) { Spacing = new Size(5, 0) };
            okCancelButtonLayout = new TableLayout(3, 1) { Spacing = new Size(10, 0) };
            okButton = new Button { Text = Resources.Resources.UI_HotlinkModuleSelector_OK };
            cancelButton = new Button { Text = Resources.Resources.UI_HotlinkModuleSelector_Cancel };
            OK = new Icon(1, Resources.EtoImages.Tooltips.OKGreen);
            OKAnchor = new Icon(1, Resources.EtoImages.Tooltips.OKGreenAnchor);
            Warning = new Icon(1, Resources.EtoImages.Tooltips.Warning);
            warningText = new Label { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryMapperWarningText };

            // hostStories must exist before InitializeComponent, because InitStoryMapperLayout
            // fills the host combo and its column header from it.
            hostStories = ViewpointProvider.GetViewpoints<Model.Viewpoints.Story>().Select(s => new ModelVisualization.HotlinkStoryVisualizer(s)).OrderByDescending(s => s.DataValue.FloorLevel);
            if (HotlinkModule != null)
            {
                hotlinkStories = HotlinkModule.Stories.Select(s => new ModelVisualization.HotlinkStoryInfoVisualizer(s)).OrderByDescending(s => s.DataValue.Elevation);
                SetNegativeIndexes(hotlinkStories);
            }

            // Must run before the Fill methods, because FillStoryMapperLayout writes Columns[2],
            // which InitStoryMapperLayout creates.
            InitializeComponent();

            FillFileBrowserLayout();
            FillStoryFilterLayout();
            FillStoryMapperLayout();

            // Reload is async void, so the constructor returns before the reloaded stories arrive.
            if (isReload)
                Reload();
        }

        #region ControlLayouts

        void FillFileBrowserLayout()
        {

            // With no module the path is empty, so both the label and the tooltip are blank.
            string path = HotlinkModule?.Location ?? string.Empty;

            hotlinkPath.Enabled = true;
            hotlinkPath.Text = System.IO.Path.GetFileName(path);
            hotlinkPath.ToolTip = path;

        }
        void FillStoryFilterLayout()
        {

            if (HotlinkModule == null)
                storyFilterBox.DataStore = new DataStoreCollection<ListItem>();
            else{

                // Item text is the story name followed by the scaled elevation in brackets; for
                // example, elevation 350 with a factor of 0.01 shows "(3.5)". Tag holds the story
                // number.
                storyFilterBox.DataStore = new DataStoreCollection<ListItem>(hotlinkStories.Select(s => new ListItem() { Text = s.StoryName+ " (" + Math.Round(s.DataValue.Elevation*conversionFactor,2) + ")", Tag = s.StoryNumber }));

            }

        }
        void FillStoryMapperLayout()
        {

            if (HotlinkModule == null)
            {
                hotlinkStoryComboBox.DataStore = new DataStoreCollection<ListItem>();
                storyMapperGrid.DataStore = new DataStoreCollection<GridItem>();
                // Placeholder range 0 to 0 while no module is loaded.
                storyMapperGrid.Columns[2].HeaderText = string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText, 0, 0);
            }
            else
            {

                hotlinkStoryComboBox.DataStore = new DataStoreCollection<ListItem>(hotlinkStories.Select(s => new ListItem() { Text = s.StoryName + " (" + Math.Round(s.DataValue.Elevation * conversionFactor,2) + ")", Tag = s.StoryNumber}));

                storyMapperGrid.Columns[2].HeaderText = string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText, hotlinkStories.Min(s=>s.StoryNumber),hotlinkStories.Max(s=>s.StoryNumber));


                // SetIndexes must come before FillStoryMapperGrid, which reads the combo
                // selections. SetIndexes attaches the change handlers last, so its own selection
                // changes do not rebuild the grid.
                SetIndexes(isReload);
                FillStoryMapperGrid();

            }

        }

        void FillStoryMapperGrid()
        {

            // Changing ClientSize can move the window, so the position is saved here and restored
            // after each resize.
            Point startPoint = Location;

            if (HotlinkModule == null)
            {
                storyMapperWarningLayout.Visible = false;
                ClientSize = new Size(500, 540);
                Location = startPoint;
                return;
            }

            storyMapperWarningLayout.Visible = false;

            // Works on a copy, so single-story mode can shrink the list without touching
            // hotlinkStories.
            List<ModelVisualization.HotlinkStoryInfoVisualizer> hotlinks=hotlinkStories.ToList();

            // The row offset between the chosen host story and the chosen hotlink story. One
            // column is shifted by this amount so both chosen stories land on the same row.
            int difference = hostStoryComboBox.SelectedIndex - hotlinkStoryComboBox.SelectedIndex;
            int rows = 0;

            GridItem[] row;

            // Index 1 of the radio list is the single-story option.
            if (storyFilterRadioButton.SelectedIndex == 1)
            {
                var filteredFloor = hotlinks.ElementAt(storyFilterBox.SelectedIndex);

                hotlinks.Clear();
                hotlinks.Add(filteredFloor);

                // The filtered story now sits at position 0 of hotlinks, so the offset is simply
                // the host index.
                difference = hostStoryComboBox.SelectedIndex;
            }

            // There are enough rows for the longer column after the shift. For example, 4 host
            // stories, 3 hotlink stories, host index 2 and hotlink index 0 give a difference of 2,
            // so rows = max(4, 3 + 2) = 5.
            if (difference < 0)
                rows = hotlinks.Count > hostStories.Count() + Math.Abs(difference) ? hotlinks.Count : hostStories.Count() + Math.Abs(difference);
            else
                rows = hostStories.Count() > hotlinks.Count + difference ? hostStories.Count() : hotlinks.Count + difference;



             
             row = new GridItem[rows];

            // Columns 0 and 2 start as empty strings, so the comparisons with string.Empty below
            // detect unfilled cells.
            for (int i=0; i<rows;i++)
                {
                    row[i] = new GridItem();
                    row[i].SetValue(0, string.Empty);
                    row[i].SetValue(2, string.Empty);
                }

            for (int i = 0; i < hostStories.Count(); i++)
                        row[i].SetValue(0, hostStories.ElementAt(i).StoryName);

            for (int i = 0; i < hotlinks.Count(); i++)
                        row[i].SetValue(2, hotlinks.ElementAt(i).StoryName);

            // Shifts host names down by |difference|. Walking from the last row means no name is
            // overwritten before it moves; the top |difference| rows are then cleared.
            if (0 > difference)
            {
                for (int i = hostStories.Count() - 1; i >= 0; i--)
                {
                        row[i + Math.Abs(difference)].SetValue(0, row[i].GetValue(0));
                        if (i < Math.Abs(difference))
                            row[i].SetValue(0, string.Empty);
                }
            }
            else if (0 < difference)
            {
                // Shifts hotlink names down by difference. In the example above, hotlink rows 0–2
                // move to rows 2–4 and rows 0 and 1 are cleared, so hotlink index 0 sits beside
                // host index 2.
                for (int i = hotlinks.Count() - 1; i >= 0; i--)
                {
                        row[i + difference].SetValue(2, row[i].GetValue(2));
                        if (i < difference)
                            row[i].SetValue(2, string.Empty);                   
                }
            }

            bool anyEmpty = false;

                        // Later assignments in this loop win, so the anchor icon replaces OK or
                        // Warning on the aligned row.
                        for (int i = 0; i < rows; i++)
                        {
                            if ((string)row[i].GetValue(0) == string.Empty)
                                {
                                    row[i].SetValue(1, Warning);
                                storyMapperWarningLayout.Visible = true;
                                anyEmpty = true;
                            }

                            if ((string)row[i].GetValue(0) != string.Empty && (string)row[i].GetValue(2) != string.Empty) 
                                        row[i].SetValue(1,OK);
                                

                            // The aligned row is the host index when the hotlink column was
                            // shifted (difference >= 0) and the hotlink index when the host column
                            // was shifted.
                            if ((difference >= 0 && i == hostStoryComboBox.SelectedIndex) || difference < 0 && i == hotlinkStoryComboBox.SelectedIndex)
                                        row[i].SetValue(1, OKAnchor);
                        
                        }

            // The taller size leaves room for the warning row.
            if (anyEmpty)
                ClientSize = new Size(500, 610);
            else
                ClientSize = new Size(500, 540);
            Location = startPoint;

            storyMapperGrid.DataStore = new DataStoreCollection<GridItem>(row);

            // Writes the new alignment back to the module on every rebuild.
            SetModuleAttributes();

        }
        
        /// <summary>
        /// Chooses the initial combo selections. The defaults are the stories numbered 0 on both
        /// sides; a reload instead uses the module's stored range, reference floor and floor
        /// difference. The change handlers are attached only at the end.
        /// </summary>
        void SetIndexes(bool isReload)
        {

            storyFilterRadioButton.SelectedIndex = 0;
            hotlinkStoryComboBox.Enabled = true;

                for (int i = 0; i < hotlinkStories.Count(); i++)
                {
                    if (hotlinkStories.ElementAt(i).StoryNumber == 0)
                    {
                        storyFilterBox.SelectedIndex = i;
                        hotlinkStoryComboBox.SelectedIndex = i;
                    }
                }

            for (int i = 0; i < hostStories.Count(); i++)
            {
                        if (hostStories.ElementAt(i).StoryNumber == 0)
                        hostStoryComboBox.SelectedIndex = i;
                }

            // Inverts SetModuleAttributes: the host story numbered ReferenceFloorIndex +
            // FloorDifference is selected. For example, reference 0 and difference 2 select host
            // story 2.
            if(isReload){
                
                if(HotlinkModule.StoryRange == Model.Elements.HotlinkStoryRange.AllStories)
                    storyFilterRadioButton.SelectedIndex = 0;
                else
                {
                    storyFilterRadioButton.SelectedIndex = 1;
                    hotlinkStoryComboBox.Enabled = false;
                    storyFilterBox.Enabled = true;
                }

                for (int i = 0; i < hotlinkStories.Count(); i++)
                {
                    if (hotlinkStories.ElementAt(i).StoryNumber == HotlinkModule.ReferenceFloorIndex)
                    {
                        storyFilterBox.SelectedIndex = i;
                        hotlinkStoryComboBox.SelectedIndex = i;
                    }

                }

                for (int i = 0; i < hostStories.Count(); i++)
                {
                    if (hostStories.ElementAt(i).StoryNumber == HotlinkModule.ReferenceFloorIndex + HotlinkModule.FloorDifference)
                        hostStoryComboBox.SelectedIndex = i;
                
                
                }
            


            }

            // Handlers are attached only here. BrowseButton_Click detaches them before refilling,
            // so each handler stays attached once.
            storyFilterRadioButton.SelectedIndexChanged += FilterChanged;
            storyFilterBox.SelectedIndexChanged += FilterChanged;
            hostStoryComboBox.SelectedIndexChanged += MatchChanged;
            hotlinkStoryComboBox.SelectedIndexChanged += MatchChanged;
        }

        /// <summary>
        /// Renumbers each hotlink story's FloorNumber by its position in the elevation order. The
        /// story currently numbered 0 keeps 0, stories above it count up and stories below count
        /// down; for example, five stories with 0 at position 3 become 3, 2, 1, 0, -1.
        /// </summary>
        void SetNegativeIndexes(IOrderedEnumerable<ModelVisualization.HotlinkStoryInfoVisualizer> hotlinkStories)
        {

            int i = 0;

            if(hotlinkStories.Count()==1)//Negative zero problem
            {

                hotlinkStories.ElementAt(i).DataValue.FloorNumber = 0;
                return;

            }
            

            // Finds the position of the first story whose StoryNumber is 0.
            while(hotlinkStories.ElementAt(i).StoryNumber != 0)
                i++;

            for(int x=0; x<hotlinkStories.Count();x++)
            {
                hotlinkStories.ElementAt(x).DataValue.FloorNumber = i - x;
            }


        }

        #endregion

        #region Events

        #region ButtonLayoutEvents

        /// <summary>
        /// Loads a module chosen by the user. If the file dialog is cancelled or loading fails, the
        /// current module is kept. The sections are then enabled or disabled and every section is
        /// refilled.
        /// </summary>
        async void BrowseButton_Click(object sender, EventArgs e)
        {

            var module = await GetHotlinkNode();
            
            if (module != null)
            {
                HotlinkModule = module;
                // A newly loaded file gets the default selection rather than stored values.
                isReload = false;
            }


                // Detached so that the refill's programmatic selection changes do not run the
                // handlers, and SetIndexes can attach them again.
                storyFilterRadioButton.SelectedIndexChanged -= FilterChanged;
                storyFilterBox.SelectedIndexChanged -= FilterChanged;
                hostStoryComboBox.SelectedIndexChanged -= MatchChanged;
                hotlinkStoryComboBox.SelectedIndexChanged -= MatchChanged;

            bool enabled = HotlinkModule != null;
            
            storyFilterLayout.Enabled = enabled;
            storyMapperLayout.Enabled = enabled;
            okButton.Enabled = enabled;
            progressBar.Visible = false;


            // Puts the path label into column 2, the cell where the progress bar was added.
            fileBrowserLayout.Add(hotlinkPath, 2, 0);

            if (enabled)
            {
                // Rebuilds the hotlink list from the module's stories and renumbers it.
                hotlinkStories = HotlinkModule.Stories.Select(s => new ModelVisualization.HotlinkStoryInfoVisualizer(s)).OrderByDescending(s => s.DataValue.Elevation);
                SetNegativeIndexes(hotlinkStories);
            }

            FillFileBrowserLayout();
            FillStoryFilterLayout();
            FillStoryMapperLayout();

        }

        /// <summary>
        /// Reloads the stories of a module passed to the constructor from its stored Location.
        /// </summary>
        async void Reload()
        {
            var module = await ReloadHotlinkNode();

            progressBar.Visible = false;

            fileBrowserLayout.Add(hotlinkPath, 2, 0);

            if(module != null)
            {  
                // Only Stories is replaced, so the module's range, reference floor and floor
                // difference are kept.
                HotlinkModule.Stories = module.Stories;
            }

        }

        #endregion

        #region ButtonLoadHotlink

        /// <summary>
        /// Shows a file dialog filtered to .pln and .mod and loads the chosen file through
        /// AC_GetHotlinkModule. Returns null on cancel or on failure; failures are reported in a
        /// message box.
        /// </summary>
        async System.Threading.Tasks.Task<Model.Elements.HotlinkModule> GetHotlinkNode()
        {
            var openFileDialog = new OpenFileDialog { MultiSelect = false };

            openFileDialog.Filters.Add(new FileFilter
            {
                Name = Resources.Resources.UI_HotlinkModuleSelector_FileDialogPln,
                Extensions = new[] { ".pln" },
            });

            openFileDialog.Filters.Add(new FileFilter
            {
                Name = Resources.Resources.UI_HotlinkModuleSelector_FileDialogMod,
                Extensions = new[] { ".mod" }
            });

            if (openFileDialog.ShowDialog(null) == DialogResult.Ok)
            {
                progressBar.Visible = true;

                try
                {
                    var hotlinkNode = (Model.Elements.HotlinkModule)await Commands.AC_CommandProcessor.Instance
                            .ExecuteCommand(new Commands.AC_GetHotlinkModule(openFileDialog.FileName));
                    return hotlinkNode;


                }
                catch (Exception ex)
                {
                    Eto.Forms.MessageBox.Show(string.Format(Resources.Resources.UI_HotlinkModuleSelector_ErrorLoadingHotlinkModule, ex.Message), MessageBoxType.Error);
                
                    return null;

                }
            }
            else
                return null;
        }

        /// <summary>
        /// Runs the same load command on the current module's Location, with the same error
        /// handling as GetHotlinkNode.
        /// </summary>
        async System.Threading.Tasks.Task<Model.Elements.HotlinkModule> ReloadHotlinkNode()
        {
            progressBar.Visible = true;
            try
            {

                var hotlinkNode = (Model.Elements.HotlinkModule)await Commands.AC_CommandProcessor.Instance.ExecuteCommand(new Commands.AC_GetHotlinkModule(HotlinkModule.Location));
                return hotlinkNode;

            }
            catch (Exception ex)
            {
                Eto.Forms.MessageBox.Show(string.Format(Resources.Resources.UI_HotlinkModuleSelector_ErrorLoadingHotlinkModule, ex.Message), MessageBoxType.Error);

                return null;

            }

        }

        # endregion

        /// <summary>
        /// Keeps the filter box on the same index as the hotlink combo. A hotlink combo change
        /// reaches the grid through the filter box's FilterChanged handler when that index changes,
        /// so only a host change rebuilds the grid here.
        /// </summary>
        void MatchChanged(object sender, EventArgs e)
        {
            storyFilterBox.SelectedIndex = hotlinkStoryComboBox.SelectedIndex;

            if (sender == hostStoryComboBox)
                FillStoryMapperGrid();
        }

        /// <summary>
        /// Updates the hotlink column header and hotlink combo state for the chosen range. It then
        /// syncs the hotlink combo to the filter box and rebuilds the grid.
        /// </summary>
        void FilterChanged(object sender, EventArgs e)
        {

            if (HotlinkModule == null)
                return;

            if (storyFilterRadioButton.SelectedIndex == 0)
            {

                hotlinkStoryComboBox.Enabled = true;

                storyMapperGrid.Columns[2].HeaderText = string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText, hotlinkStories.Min(s => s.StoryNumber), hotlinkStories.Max(s => s.StoryNumber));

            }
            else
            {

                hotlinkStoryComboBox.Enabled = false;

                // In single-story mode the header names the story number picked in the filter box.
                storyMapperGrid.Columns[2].HeaderText = string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkSingleGridColumnText, hotlinkStories.ElementAt(storyFilterBox.SelectedIndex).StoryNumber);

            }

            hotlinkStoryComboBox.SelectedIndex = storyFilterBox.SelectedIndex;
            FillStoryMapperGrid();

        }

        /// <summary>
        /// Sets FloorDifference as the host story number minus the hotlink story number. For
        /// example, host story 2 matched to hotlink story 0 gives a difference of 2 and a reference
        /// floor of 0.
        /// </summary>
        void SetModuleAttributes()
        {

            if (storyFilterRadioButton.SelectedIndex == 0)
            {
                HotlinkModule.StoryRange = Model.Elements.HotlinkStoryRange.AllStories;
                HotlinkModule.FloorDifference = hostStories.ElementAt(hostStoryComboBox.SelectedIndex).StoryNumber - hotlinkStories.ElementAt(hotlinkStoryComboBox.SelectedIndex).StoryNumber;
            }
            else
            {
                HotlinkModule.StoryRange = Model.Elements.HotlinkStoryRange.SingleStory;
                HotlinkModule.FloorDifference = hostStories.ElementAt(hostStoryComboBox.SelectedIndex).StoryNumber - hotlinkStories.ElementAt(storyFilterBox.SelectedIndex).StoryNumber;
            }


            // The reference floor always comes from the hotlink combo, whose index is kept equal
            // to the filter box's.
            HotlinkModule.ReferenceFloorIndex = hotlinkStories.ElementAt(hotlinkStoryComboBox.SelectedIndex).StoryNumber;

        }

        #region OkCancelButtonEvents

        /// <summary>
        /// Only records Cancel; changes already written by SetModuleAttributes stay on the module.
        /// </summary>
        void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ok;

            Close();
        }

        #endregion

        /// <summary>
        /// Escape closes the dialog with the same result as Cancel.
        /// </summary>
        void EscapeKey_Down(object sender, KeyEventArgs e)
        {

            if (e.Key == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;

                Close();
            }

        }

        void OnLoad(object sender, EventArgs e)
        {
            // Show the dialog at mouse pointer position

            PointF mousePoint = Mouse.Position;
            Screen screen = Screen.FromPoint(mousePoint);

            // If the dialog would pass the right edge of the working area, it opens to the left of
            // the pointer instead.
            if (mousePoint.X + ClientSize.Width > screen.WorkingArea.Right)
                mousePoint.X -= ClientSize.Width;

            // Compares with the working area bottom and keeps a 10-unit margin; Y is clamped at the
            // working area top.
            if (mousePoint.Y + ClientSize.Height + 10 > screen.WorkingArea.Bottom)
                mousePoint.Y = Math.Max(screen.WorkingArea.Top, screen.WorkingArea.Bottom - ClientSize.Height - 10);

            Location = new Point(mousePoint);

        }

        #endregion

        #region Init Controls

        /// <summary>
        /// Stacks the file browser, story filter, story mapper and OK/Cancel sections with
        /// separator lines between them. Only the mapper row grows when the dialog is resized.
        /// </summary>
        void InitializeComponent()
        {
            var dialogContent = new TableLayout(1, 7) { Padding = new Padding(10) };

            dialogContent.Add(InitFileBrowserLayout(), 0, 0);
            dialogContent.Add(new SeparatorLine(), 0, 1);
            dialogContent.Add(InitStoryFilterLayout(), 0, 2);
            dialogContent.Add(new SeparatorLine(), 0, 3);
            dialogContent.Add(InitStoryMapperLayout(), 0, 4);
            dialogContent.Add(new SeparatorLine(), 0, 5);
            dialogContent.Add(InitOkCancelButtonLayout(), 0, 6);

            dialogContent.SetRowScale(4, true);

            ID = nameof(HotlinkModuleSelector);
            Title = Resources.Resources.UI_HotlinkModuleSelector_Title;
            ClientSize = new Size(500, 540);
            Minimizable = false;
            
            Content = dialogContent;

            Load += OnLoad;
            KeyDown += EscapeKey_Down;
        }

        /// <summary>
        /// Four cells: prompt label, browse button, progress bar (later replaced by the path label)
        /// and an empty filler label.
        /// </summary>
        Layout InitFileBrowserLayout()
        {

            browseButton.Text = Resources.Resources.UI_HotlinkModuleSelector_Browse;
            browseButton.Click += BrowseButton_Click;

            fileBrowserLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_SelectSourceFile, TextAlignment = TextAlignment.Left }, 0, 0);
            fileBrowserLayout.Add(browseButton, 1, 0);
            fileBrowserLayout.Add(progressBar, 2, 0);
            fileBrowserLayout.Add(new Label(), 3, 0);

            return fileBrowserLayout;

        }

        /// <summary>
        /// Radio index 0 means all stories and index 1 means a single story; the rest of the code
        /// tests these indexes. The filter box starts disabled and is enabled only while index 1 is
        /// selected.
        /// </summary>
        Layout InitStoryFilterLayout()
        {

            storyFilterBox.Enabled=false;
            storyFilterBox.ReadOnly=true;

            storyFilterRadioButton.DataStore = new DataStoreCollection<ListItem>
               {
                    new ListItem(){ Text=Resources.Resources.UI_HotlinkModuleSelector_AllStories},
                    new ListItem(){ Text=Resources.Resources.UI_HotlinkModuleSelector_SingleStory}
               };
            storyFilterRadioButton.Orientation = Orientation.Vertical;
            storyFilterRadioButton.Spacing = new Size(0, 5);
            storyFilterRadioButton.SelectedIndex = 0;
            storyFilterRadioButton.SelectedIndexChanged += (sender, args) => { storyFilterBox.Enabled = storyFilterRadioButton.SelectedIndex == 1; };

            TableLayout radioButtonLayout = new TableLayout(1, 1) { Width = 230 };
            TableLayout comboBoxLayout = new TableLayout(1, 2) { Width = 235};

            radioButtonLayout.Add(storyFilterRadioButton, 0, 0);

            comboBoxLayout.Add(new Label() {  TextAlignment = TextAlignment.Left }, 0, 0);
            comboBoxLayout.Add(storyFilterBox, 0, 1);

            TableLayout dialogContent = new TableLayout(2, 1) { Padding = new Padding(5, 0, 0, 0), Spacing = new Size(10, 5) };

            dialogContent.Add(radioButtonLayout, 0, 0);
            dialogContent.Add(comboBoxLayout, 1, 0);

            storyFilterLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryFilterText, TextAlignment = TextAlignment.Left }, 0, 0);
            storyFilterLayout.Add(dialogContent, 0, 1);

            // The section stays disabled until a module is loaded.
            storyFilterLayout.Enabled = HotlinkModule != null;

            return storyFilterLayout;

        }

        Layout InitStoryMapperLayout()
        {
            hostStoryComboBox.ReadOnly=true;
            hotlinkStoryComboBox.ReadOnly=true;

            // Tag holds the host story visualizer, unlike the hotlink combos, whose Tag holds the
            // story number.
            hostStoryComboBox.DataStore = new DataStoreCollection<ListItem>(hostStories.Select(s => new ListItem() { Text = s.StoryName + " (" + Math.Round(s.DataValue.FloorLevel * conversionFactor, 2) + ")", Tag = s }));

            string hostHeaderTxt;

            // A single host story gets a one-number header; otherwise the header shows the min to
            // max range.
            if (hostStories.Count() == 1)
                hostHeaderTxt=string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HostSingleGridColumnText, hostStories.ElementAt(0).StoryNumber);
            else
                hostHeaderTxt=string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HostGridColumnText, hostStories.Min(s => s.StoryNumber), hostStories.Max(s => s.StoryNumber));


            storyMapperGrid.Height = 180;
            storyMapperGrid.RowHeight = 20;
            storyMapperGrid.Columns.Add(new GridColumn { HeaderText = hostHeaderTxt,Resizable = false,AutoSize = false, Width = 225, DataCell = new TextBoxCell(0)});
            storyMapperGrid.Columns.Add(new GridColumn { Resizable = false, AutoSize= true, Width = 27, DataCell = new ImageViewCell(1)});
            // The 0 to 0 range is a placeholder that FillStoryMapperLayout replaces once a module
            // is loaded.
            storyMapperGrid.Columns.Add(new GridColumn { HeaderText = string.Format(Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkGridColumnText, 0, 0), Resizable = false,AutoSize = false, Width = 225, DataCell = new TextBoxCell(2) });

           
            

            TableLayout hostLayout = new TableLayout(1, 3) { Spacing = new Size(0, 10), Width=235 };
            TableLayout hotlinkLayout = new TableLayout(1, 3) { Spacing = new Size(0, 10), Width=235 };
            TableLayout dialogContent = new TableLayout(2, 1) { Spacing = new Size(10, 10) };

            hostLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HostStories, TextAlignment = TextAlignment.Left }, 0, 0);
            hostLayout.Add(hostStoryComboBox, 0, 1);
            hostLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_Result, TextAlignment = TextAlignment.Left }, 0, 2);

            hotlinkLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryMapper_HotlinkStories, TextAlignment = TextAlignment.Left }, 0, 0);
            hotlinkLayout.Add(hotlinkStoryComboBox, 0, 1);

            dialogContent.Add(hostLayout, 0, 0);
            dialogContent.Add(hotlinkLayout, 1, 0);

            storyMapperWarningLayout.Add(Warning, 0, 0);
            storyMapperWarningLayout.Add(warningText, 1, 0);

            storyMapperLayout.Add(new Label() { Text = Resources.Resources.UI_HotlinkModuleSelector_StoryMapperText, TextAlignment = TextAlignment.Left }, 0, 0);

            storyMapperLayout.Add(dialogContent, 0, 1);
            storyMapperLayout.Add(storyMapperGrid, 0, 2);
            storyMapperLayout.Add(storyMapperWarningLayout, 0, 3);

            storyMapperLayout.Enabled = HotlinkModule != null;

            storyMapperLayout.SetRowScale(2, true);

            return storyMapperLayout;

        }

        Layout InitOkCancelButtonLayout()
        {
            okButton.Enabled = HotlinkModule != null;
            okButton.Click += OkButton_Click;
            cancelButton.Click += CancelButton_Click;

            // The empty label in the scaling column pushes Cancel and OK to the right edge.
            okCancelButtonLayout.Add(new Label() { TextAlignment = TextAlignment.Left }, 0, 0);
            okCancelButtonLayout.Add(cancelButton, 1, 0);
            okCancelButtonLayout.Add(okButton, 2, 0);

            okCancelButtonLayout.SetColumnScale(0, true);
            okCancelButtonLayout.SetColumnScale(1, false);
            okCancelButtonLayout.SetColumnScale(2, false);

            return okCancelButtonLayout;
        }

        #endregion

        #region Subclasses

        /// <summary>
        /// Draws a gray horizontal line through the middle of a 480 × 6 area. The width of 480
        /// matches the 500 client width less the 10-unit padding on each side.
        /// </summary>
        private class SeparatorLine : Eto.Forms.Drawable
        {
            public SeparatorLine()
            {
                ClientSize = new Eto.Drawing.Size(480, 6);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.DrawLine(Colors.Gray, new Eto.Drawing.PointF(0, 3), new Eto.Drawing.PointF(480, 3));
            }
        }

        #endregion
    }
}
