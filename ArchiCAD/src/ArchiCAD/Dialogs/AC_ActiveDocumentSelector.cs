/*
 * Shows a modal dialog that lists the open Grasshopper documents in a grid, lets the user pick one
 * to connect with ARCHICAD, and lets them edit the live-connection port. The constructor stores
 * the documents, builds the controls, fills the grid and runs Check, which asks the connection
 * manager about the port. Check then enables or disables the grid, the port editor and the Select
 * button to match the answer. Port edits are debounced by a one-second timer, and each tick saves
 * the port and runs Check again. Select closes the dialog with true and Cancel closes it with
 * false; the chosen document is read from SelectedDocument.
 */
using System;
using System.Collections.ObjectModel;
using Eto.Forms;
using Eto.Drawing;
using LinqExpression = System.Linq.Expressions.Expression;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Timer = System.Windows.Forms.Timer;

namespace ArchiCAD.Dialogs
{
    /// <summary>
    /// Wraps an AC_ProfileParam, so setting Checked writes straight through to the wrapped
    /// parameter's IsChecked.
    /// </summary>
    internal class ProfileParamAttributePOCO
    {
        private Base.AC_ProfileParam mParam;

        public string Name => mParam.Name;
        public bool Checked
        {
            get => mParam.IsChecked;
            set => mParam.IsChecked = value;
        }
        public Base.AC_ProfileParam Param { get => mParam; set => mParam = value; }

        public ProfileParamAttributePOCO(Base.AC_ProfileParam param)
        {
            mParam = param;
        }
    }

    /// <summary>
    /// Each cell's checkbox is bound to Checked on its row's data context, so ticking a box updates
    /// the underlying parameter.
    /// </summary>
    class ProfileParamCustomCheckCell : CustomCell
    {
        protected override Control OnCreateCell(CellEventArgs args)
        {
            var checkBox = new CheckBox();
            checkBox.CheckedBinding.BindDataContext((ProfileParamAttributePOCO m) => m.Checked);
            return checkBox;
        }
    }

    /// <summary>
    ///     Class that represents a simple dialog for user to select which Grasshopper document communicates with ARCHICAD
    /// </summary>
    public class AC_ActiveDocumentSelector : Dialog<bool>
    {
        #region fonts and components

        private IContainer components = null;
        private Button mSelectButton;
        private Button mCancelbutton;
        private ACGridView mGridView;
        private GridColumn mStatusColumn;
        private GridColumn mNameColumn;
        private GridColumn mPathColumn;
        private Label mInfoLabel;
        private ImageView mInfoPictureBox;
        private ImageView mWarningPictureBox;
        private Label mWarningLabel;
        private TextBox mPortEditor;
        private Label mPortLabel;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-row layout: info text with icon, the document grid, the port row, the
        /// warning row and the buttons. Select starts disabled until a selection or Check enables
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            mSelectButton = new Button
            {
                ID = "SelectButton",
                Size = new Size(127, 33),
                Text = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_Connect,
                Enabled = false,
            };
            mSelectButton.Click += SelectButton_Click;
            mCancelbutton = new Button
            {
                ID = "Cancelbutton",
                Size = new Size(127, 35),
                Text = ArchiCAD.Resources.Resources.AC_Cancel_Button
            };
            mCancelbutton.Click += CancelButton_Click;
            mGridView = new ACGridView
            {
                ID = "GridView",
                AllowMultipleSelection = false,
                ShowHeader = true,
                Size = new Size(480, 130),
            };
            mGridView.SelectedItemsChanged += gridView_SelectedIndexChanged;
            mStatusColumn = new GridColumn
            {
                ID = "0",
                DataCell = new ImageViewCell("Status"),
                HeaderText = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_Status,
                Width = 42,
                AutoSize = false
            };
            mNameColumn = new GridColumn
            {
                ID = "1",
                DataCell = new TextBoxCell("Name"),
                HeaderText = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_Name,
                Width = 150,
                AutoSize = true
            };
            mPathColumn = new GridColumn
            {
                ID = "2",
                DataCell = new TextBoxCell("Path"),
                HeaderText = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_Path,
                Width = 250,
                AutoSize = true
            };
            mGridView.Columns.Add(mStatusColumn);
            mGridView.Columns.Add(mNameColumn);
            mGridView.Columns.Add(mPathColumn);
            mInfoLabel = new Label
            {
                ID = "infolabel",
                Size = new Size(535, 21),
                Text = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_Select_which_Grasshopper_document_should_communicate_with_ARCHICAD_
            };
            mInfoPictureBox = new ImageView
            {
                ID = "infoPictureBox",
                Image = AC_Utility.Image.ToEto(ImageResources.InfoIcon),
                Size = new Size(16, 16),
                Visible = true,
                ToolTip = "With the Grasshopper-ARCHICAD Connection Tool's help ARCHICAD can connect with only one Grasshopper document at a time.\n By using this dialog you can select one of the currently open documents to communicate with ARCHICAD.\nYou can find this dialog at any time at the Connect Document to ARCHICAD command in the ARCHICAD menu, and use it to connect another file to ARCHICAD"
            };
            mInfoPictureBox.MouseDown += DisplayInfo;
            mWarningPictureBox = new ImageView
            {
                Image = AC_Utility.Image.ToEto(ImageResources.WarningIcon),
                ID = "warningPictureBox",
                Size = new Size(16, 16)
            };
            mWarningLabel = new Label
            {
                ID = "WarningLabel",
                Font = Fonts.Sans(11),
                Size = new Size(460, 50),
                Text = ArchiCAD.Resources.Resources.ActiveDocumentSelector_InitializeComponent_The_Live_Connection_between_Grasshopper_and_ARCHICAD_is_currently_not_running__Restart_the_Connection_in_ARCHICAD_at_Design___Design_Extras___Grasshopper_Connection_
            };
            mPortLabel = new Label
            {
                ID = "portLabel",
                Size = new Size(300, 21),
                Text = "Port used for Live Connection with ARCHICAD:"
            };
            mPortEditor = new TextBox
            {
                ID = "mPortEditor",
                Size = new Size(70, 20),
                Text = AC_ConnectionManager.Instance.Port.ToString(),
            };
            mPortEditor.TextChanged += PortEditChanged;
            mPortEditor.KeyDown += PortEditKeyDown;
            var okButtonLayout = new DynamicLayout { DefaultSpacing = new Size(1, 1), Padding = Padding.Empty };
            var mainLayout = new TableLayout(1, 5)
            {
                Spacing = new Size(5, 5),
                Padding = new Padding(5)
            };

            TableLayout topTableLayout = new TableLayout(2, 1) { Spacing = new Size(5, 5) };
            topTableLayout.Add(mInfoLabel, 0, 0, true, false);
            DynamicLayout tipLayout = new DynamicLayout { Spacing = new Size(5, 5) };
            tipLayout.AddAutoSized(mInfoPictureBox);
            topTableLayout.Add(tipLayout, 1, 0, false, false);

            mainLayout.Add(topTableLayout, 0, 0, true, false);
            mainLayout.Add(mGridView, 0, 1, true, true);

            TableLayout portTableLayout = new TableLayout(2, 1) { Spacing = new Size(5, 5) };
            portTableLayout.SetColumnScale(1, false);

            portTableLayout.Add(mPortLabel, 0, 0, true, true);
            portTableLayout.Add(mPortEditor, 1, 0, false, false);
            mainLayout.Add(portTableLayout, 0, 2, true, false);


            TableLayout warningTableLayout = new TableLayout(2, 1) { Spacing = new Size(5, 5) };
            warningTableLayout.Add(mWarningPictureBox, 0, 0);
            warningTableLayout.Add(mWarningLabel, 1, 0);

            mainLayout.Add(warningTableLayout, 0, 3, false, false);

            TableLayout buttonTableLayout = new TableLayout(3, 1);
            buttonTableLayout.Padding = new Padding(7);
            buttonTableLayout.SetColumnScale(0, true);
            buttonTableLayout.SetRowScale(0, false);
            buttonTableLayout.Add(mCancelbutton, 1, 0);
            buttonTableLayout.Add(mSelectButton, 2, 0);
            mainLayout.Add(buttonTableLayout, 0, 4, false, false);



            okButtonLayout.Add(mainLayout, null, false);
            Content = okButtonLayout;
            Size = new Size(500, 305);
            MinimumSize = new Size(500, 305);
            ID = "AC_AcBuildingMaterialSelector";
            ShowInTaskbar = false;
            Topmost = true;
            Minimizable = false;
            Maximizable = false;
            Resizable = true;
        }

        #endregion

        /// <summary>
        /// The document passed in as active; its row is flagged in the grid, and selecting it keeps
        /// Select disabled.
        /// </summary>
        private readonly GH_Document mActiveDoc;
        private readonly IEnumerable<GH_Document> mDocs;
        private readonly GH_Document mCurrentDoc;
        private GH_Document mSelectedDoc;
        /// <summary>
        /// A WinForms timer used to debounce port edits; it only fires after editing pauses.
        /// </summary>
        private readonly Timer mTimer;

        /// <summary>
        ///     Retrieves the Grasshopper document selected by user from the form
        /// </summary>
        public GH_Document SelectedDocument { get => mSelectedDoc; set => mSelectedDoc = value; }

        /// <summary>
        ///     Constructor, prepares form resources
        /// </summary>
        public AC_ActiveDocumentSelector(IEnumerable<GH_Document> inDocs, GH_Document active, GH_Document current)
        {
            mDocs = inDocs;
            mActiveDoc = active;
            mCurrentDoc = current;
            mTimer = new Timer { Interval = 1000 };
            mTimer.Tick += PortEditFinished;
            // InitializeComponent must run before PopulateListView, which replaces the cells of
            // the columns created there and makes Check touch the controls.
            InitializeComponent();
            PopulateListView();
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ConnectionChangedEvent;
        }

        ~AC_ActiveDocumentSelector()
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ConnectionChangedEvent;
        }

        /// <summary>
        /// The singleton's event would keep a closed dialog alive, so it is left on close and taken
        /// again if the dialog is shown again.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Removing the handler before adding it keeps it attached only once, even though the
            // constructor already subscribed or the dialog may be shown again.
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ConnectionChangedEvent;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += ConnectionChangedEvent;
        }

        protected override void OnClosed(EventArgs e)
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= ConnectionChangedEvent;
            base.OnClosed(e);
        }

        /// <summary>
        /// With no documents it shows a warning and returns without checking the port. Otherwise
        /// the port comes from the editor text, falling back to the manager's port when the text
        /// does not parse (for example "99999999999" overflows int). Because the method is async
        /// void, the UI is updated after the await.
        /// </summary>
        private async void Check()
        {
            if (!mDocs.Any())
            {
                mWarningLabel.Text = ArchiCAD.Resources.Resources.AC_Dialogs_DocumentSelector_Warning1;
                mWarningLabel.Visible = true;
                mWarningPictureBox.Image = AC_Utility.Image.ToEto(ImageResources.WarningIcon);
                mWarningPictureBox.Visible = true;
                mWarningPictureBox.Enabled = false;
                mSelectButton.Enabled = false;
                return;
            }

            int port = int.TryParse(mPortEditor.Text, out int parsedPort) ? parsedPort : AC_ConnectionManager.Instance.Port;
            // A result of -1 shows an error and leaves the port editable. A result of 0 shows a
            // warning and locks the port editor. A result of 1 hides the warning and enables the
            // grid. Any other value leaves the controls as they are.
            int res = await AC_ConnectionManager.Instance.CheckPortAsync(port);
            switch (res)
            {
                case -1:
                    mWarningLabel.Text = ArchiCAD.Resources.Resources.AC_Dialogs_DocumentSelector_Error1;
                    mWarningLabel.Visible = true;
                    mWarningPictureBox.Image = AC_Utility.Image.ToEto(ImageResources.ErrorIcon);
                    mWarningPictureBox.Visible = true;
                    mPortEditor.Enabled = true;
                    mGridView.Enabled = false;
                    mSelectButton.Enabled = false;
                    break;
                case 0:
                    mWarningLabel.Text = ArchiCAD.Resources.Resources.AC_Dialogs_DocumentSelector_Warning2;
                    mWarningLabel.Visible = true;
                    mWarningPictureBox.Image = AC_Utility.Image.ToEto(ImageResources.WarningIcon);
                    mWarningPictureBox.Visible = true;
                    mPortEditor.Enabled = false;
                    mGridView.Enabled = false;
                    mSelectButton.Enabled = false;
                    break;
                case 1:
                    mWarningLabel.Visible = false;
                    mWarningPictureBox.Visible = false;
                    mPortEditor.Enabled = false;
                    mGridView.Enabled = true;
                    // Only checks whether any row is selected, not whether the selected row is the
                    // active document.
                    mSelectButton.Enabled = (mGridView.SelectedItems.Count() != 0);
                    break;
            }

        }

        private void PortEditChanged(object sender, EventArgs e)
        {
            // Restarting on every change means the tick fires one second after the last keystroke.
            mTimer.Stop();
            mTimer.Start();
        }

        private void PortEditKeyDown(object sender, KeyEventArgs e)
        {
            // Rejects any key that is neither a digit nor a control character, so keys such as
            // Backspace still work.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void PortEditFinished(object sender, EventArgs eventArgs)
        {
            // Text that does not parse stops the timer without touching the saved port.
            if (!int.TryParse(mPortEditor.Text, out int port))
            {
                mTimer.Stop();
                return;
            }
            // The port is stored on the manager before Check, so later checks and other users see
            // the new value.
            AC_ConnectionManager.Instance.Port = port;
            Check();
            mTimer.Stop();
        }

        private void PopulateListView()
        {
            // One row per document, flagged active or current by reference comparison with the
            // documents passed to the constructor.
            ObservableCollection<ActiveDocumentPOCO> data = new ObservableCollection<ActiveDocumentPOCO>();

            foreach (GH_Document doc in mDocs)
            {
                data.Add(new ActiveDocumentPOCO(doc, mActiveDoc == doc, mCurrentDoc == doc));
            }

            // Replaces the name-based cells from InitializeComponent with typed property bindings
            // on ActiveDocumentPOCO.
            mStatusColumn.DataCell = new ImageViewCell { Binding = Binding.Property<ActiveDocumentPOCO, Image>(r => r.Status) };
            mNameColumn.DataCell = new TextBoxCell { Binding = Binding.Property<ActiveDocumentPOCO, string>(r => r.Name) };
            mPathColumn.DataCell = new TextBoxCell { Binding = Binding.Property<ActiveDocumentPOCO, string>(r => r.Path) };

            mGridView.DataStore = data;
            Check();
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            // Returns true as the dialog result; the caller reads the choice from
            // SelectedDocument.
            Close(true);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close(false);
        }

        /// <summary>
        /// SelectedDocument follows every non-null selection. Select is enabled only when the
        /// chosen document differs from mActiveDoc, and it is disabled when the selection is empty.
        /// </summary>
        private void gridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = mGridView.SelectedItem as ActiveDocumentPOCO;
            if (item != null)
            {
                if (item.Document != mActiveDoc)
                {
                    mSelectButton.Enabled = true;
                }
                else
                {
                    mSelectButton.Enabled = false;
                }
                SelectedDocument = item.Document;
                mGridView.Focus();
            }
            else
            {
                mSelectButton.Enabled = false;
            }
        }

        private void DisplayInfo(object sender, EventArgs e)
        {
            MessageBox.Show(ArchiCAD.Resources.Resources.ActiveDocumentSelector_DisplayInfo_, MessageBoxType.Information);
        }

        /// <summary>
        /// These only toggle visibility and leave the message text unchanged.
        /// </summary>
        private void HideConnectionError()
        {
            mWarningLabel.Visible = false;
            mWarningPictureBox.Visible = false;
        }

        private void ShowConnectionError()
        {
            mWarningLabel.Visible = true;
            mWarningPictureBox.Visible = true;
        }

        /// <summary>
        /// Any connection change in the manager re-runs Check, so the dialog's state follows the
        /// live connection.
        /// </summary>
        private void ConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
        {
            Check();
        }
    }
}
