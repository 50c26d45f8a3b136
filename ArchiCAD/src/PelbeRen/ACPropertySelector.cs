/*
 * A Windows Forms dialog that lets the user pick an element classification from a combo box and
 * tick properties of that classification in a grouped, checkable list. The constructor builds the
 * controls and fills the combo box, which raises the selection-changed handler; that handler
 * rebuilds the property list through PopulatePropertyView. PopulatePropertyView also feeds the
 * visible property names to one shared COM autocomplete object bound to the search box. Typing in
 * the search box narrows that candidate list and selects list items whose name matches exactly.
 * Ticks are collected as copies in SelectedProperties, read together with SelectedCategory by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Grasshopper.Kernel.Parameters;
using GrassHopperConnection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;

namespace PelbeRen
{
    /// <summary>
    /// Wraps a classification so the combo box shows its Name through ToString; Value must be set
    /// before the item is displayed, or ToString throws.
    /// </summary>
    public class CategoryItem
    {
        public ElemCategoryManaged Value { get; set; }
        public override string ToString()
        {
            return Value.Name;
        }
    }

    public class ACPropertySelector : Form
    {
        private List<PropertyManaged> mAvailableProperties = new List<PropertyManaged>();
        private List<ElemCategoryManaged> mElementClassifications = new List<ElemCategoryManaged>();
        /// <summary>
        /// Copies of the properties ticked while this dialog is open, keyed by Guid; cleared
        /// whenever the classification changes.
        /// </summary>
        private List<PropertyManaged> mSelectedProperties = new List<PropertyManaged>();
        /// <summary>
        /// Used only to decide, by Guid, which list items start ticked when the list is rebuilt.
        /// </summary>
        private List<PropertyManaged> mPreviouslyChecked = new List<PropertyManaged>();
        private ElemCategoryManaged mSelectedCategory;

        internal ElemCategoryManaged SelectedCategory
        {
            get
            {
                return mSelectedCategory;
            }
        }

        internal List<PropertyManaged> SelectedProperties
        {
            get
            {
                return mSelectedProperties;
            }
        }

        /// <summary>
        /// These three fields are interface views of the single COM object held in
        /// autoCompleteProperties, created once in InitializePropertiesAutoComplete.
        /// </summary>
        private NativeMethods.IAutoComplete iAutoCompleteProperties;
        private NativeMethods.IAutoComplete2 iAutoCompleteProperties2;
        private NativeMethods.IAutoCompleteDropDown iAutoCompletePropertiesDropDown;
        private Object autoCompleteProperties;
        private CandidateList candidateListProperties;
        /// <summary>
        /// Names of the items currently in the list view; the base set that the search text
        /// filters.
        /// </summary>
        private List<string> autoCompletePropertiesStrings;
        /// <summary>
        /// False while the user arrows through the suggestion drop-down, so the text changes this
        /// causes do not rebuild the list being navigated.
        /// </summary>
        private bool doReloadData = true;
        private bool autoCompletePropertiesBound = false;
        
        /// <summary>
        /// When previousCategory is null, classifications must hold at least one entry, because the
        /// first one is taken as the default.
        /// </summary>
        public ACPropertySelector(List<PropertyManaged> properties, List<ElemCategoryManaged> classifications, List<PropertyManaged> checkedProperties, ElemCategoryManaged previousCategory)
        {
            mAvailableProperties = properties;
            mElementClassifications = classifications;
            mPreviouslyChecked = checkedProperties;

            //if no category is selected, select the first
            if (previousCategory == null)
                mSelectedCategory = mElementClassifications[0];
            else
                mSelectedCategory = previousCategory;

            // Controls must exist before FillComboBox. Setting the combo box's SelectedIndex there
            // raises ComboBox_SelectedIndexChanged, which already populates the view and binds the
            // autocomplete. Both initializers are guarded, so later calls return without work.
            InitializeComponent();
            FillComboBox();
            PopulatePropertyView();
            InitializePropertiesAutoComplete();
            InitializePropertiesEditControl();
        }

        // Destructor
        ~ACPropertySelector()
        {
        }

        #region Event handlers

        /// <summary>
        /// Opens the dialog at the cursor, kept on the cursor's screen. Example: working area right
        /// edge 1920, cursor X 1800, width 310 gives 2110 &gt; 1920, so X becomes 1490. A bottom
        /// overflow instead pins the form's bottom edge to the working area's bottom.
        /// </summary>
        private void OnLoad(object sender, EventArgs eventArgs)
        {
            Point pt = Cursor.Position;
            if (pt.X + Size.Width > Screen.FromControl(this).WorkingArea.Right)
                pt.X = pt.X - Size.Width;
            if (pt.Y + Size.Height > Screen.FromControl(this).WorkingArea.Bottom)
                pt.Y = Screen.FromControl(this).WorkingArea.Bottom - Size.Height;

            SetDesktopLocation(pt.X, pt.Y);
        }

        /// <summary>
        /// Add or remove the checked property to the list of selected properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void PropertiesView_ItemCheck(object sender, ItemCheckEventArgs args)
        {
            // A classification of type ccNone shows its properties greyed out, and any attempt to
            // tick one is reverted here, so nothing is collected.
            if (mSelectedCategory.Type == ElemCategoryType.ccNone)
            {
                args.NewValue = CheckState.Unchecked;
                return;
            }
            else
            {
                PropertyManaged prop = ((PropertyManaged)mPropertyListView.Items[args.Index].Tag);
                // Matching by Guid keeps one entry per property even if the same item is checked
                // twice.
                int indexOfExistingProp = mSelectedProperties.FindIndex(pData => pData.Guid.Equals(prop.Guid));

                if (args.NewValue == CheckState.Checked && indexOfExistingProp < 0)
                    mSelectedProperties.Add(new PropertyManaged(prop));

                if (args.NewValue == CheckState.Unchecked && indexOfExistingProp >= 0)
                    mSelectedProperties.RemoveAt(indexOfExistingProp);
            }
        }

        /// <summary>
        /// Prevent the reload of data, when AutoComplete selection changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropertySearchBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Any other key re-enables reloading, so normal typing filters the suggestions again.
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
            {
                doReloadData = false;
                return;
            }
            doReloadData = true;
        }

        /// <summary>
        /// When Element Classification selection changes, update the Property List and the Property Checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items were added in the same order as mElementClassifications, so the
            // index maps directly.
            mSelectedCategory = mElementClassifications[mElemClassificationComboBox.SelectedIndex];
            //clear the selected properties
            mSelectedProperties.Clear();

            // Select stays disabled while the entry at index 0 is chosen.
            if (mElemClassificationComboBox.SelectedIndex > 0)
                mSelectButton.Enabled = true;
            else
                mSelectButton.Enabled = false;

            PopulatePropertyView();
        }

        #endregion

        #region Element Classifications ComboBox

        //Fill Element Classification choices
        private void FillComboBox()
        {
            mElemClassificationComboBox.Items.Clear();

            for (int i = 0; i < mElementClassifications.Count; i++)
            {
                CategoryItem item = new CategoryItem();
                item.Value = mElementClassifications[i];

                mElemClassificationComboBox.Items.Add(item);
                // Compared by Guid rather than by reference, so previousCategory may be a
                // different instance describing the same classification.
                if (mElementClassifications[i].Guid.Equals(mSelectedCategory.Guid))
                    mElemClassificationComboBox.SelectedIndex = i;
            }

        }

        #endregion

        #region Properties List
        /// <summary>
        /// Clear and Fill Properties List using the given Element Classificaion
        /// </summary>
        private void PopulatePropertyView()
        {
            mPropertyListView.Items.Clear();
            autoCompletePropertiesStrings = new List<string>();
            mSeachTextBox.Text = string.Empty;

            // Buckets properties by GroupName so that each group becomes one ListViewGroup header.
            Dictionary<string, List<PropertyManaged>> sortedProperties = new Dictionary<string, List<PropertyManaged>>();
            foreach (PropertyManaged prop in mAvailableProperties)
            {
                if (!sortedProperties.ContainsKey(prop.GroupName))
                    sortedProperties.Add(prop.GroupName, new List<PropertyManaged>());
                sortedProperties[prop.GroupName].Add(prop);
            }

            foreach (KeyValuePair<string, List<PropertyManaged>> kvp in sortedProperties)
            {
                ListViewGroup group = new ListViewGroup(kvp.Key, HorizontalAlignment.Center);
                mPropertyListView.Groups.Add(group);

                foreach (PropertyManaged prop in kvp.Value)
                {
                    // For any real classification, properties whose Availability lacks its Guid
                    // are skipped. For ccNone, every property is shown.
                    if (mSelectedCategory.Type != ElemCategoryType.ccNone)
                    {
                        List<ElemCategoryManaged> propCategoryList = prop.Availability;
                        if (propCategoryList.FindIndex(pData => pData.Guid.Equals(mSelectedCategory.Guid)) < 0)
                            continue;
                    }

                    var item = new ListViewItem();
                    item.Text = prop.Name;
                    item.Group = group;

                    //select the item if it was already selected
                    item.Checked = (mPreviouslyChecked.FindIndex(pData => pData.Guid.Equals(prop.Guid)) < 0 ? false : true);
                    item.SubItems.Add(Utility.String.GetPropertyType(prop));

                    item.Tag = prop;
                    // Under ccNone, styling and an unticked state override the previous tick.
                    if (mSelectedCategory.Type == ElemCategoryType.ccNone)
                    {
                        item.ForeColor = SystemColors.GrayText;
                        item.BackColor = SystemColors.InactiveBorder;
                        item.Checked = false;
                    }

                    // Only names that actually reach the list are offered as suggestions.
                    autoCompletePropertiesStrings.Add(prop.Name);
                    mPropertyListView.Items.Add(item);
                }
            }

            // Each repopulation refreshes the candidate list of the single autocomplete object
            // bound to the search box.
            if (candidateListProperties == null)
                candidateListProperties = new CandidateList(autoCompletePropertiesStrings.ToArray());
            else
                candidateListProperties.ReplaceCandidateList(autoCompletePropertiesStrings.ToArray());

            IEnumString propStrings = candidateListProperties;

            InitializePropertiesAutoComplete();
            InitializePropertiesEditControl();
            // Makes the drop-down enumerate the refreshed candidates from the start.
            iAutoCompletePropertiesDropDown.ResetEnumerator();
        }
        #endregion

        #region Properties Search

        /// <summary>
        /// Initialize the parameter search comonent.
        /// </summary>
        private void InitializePropertiesEditControl()
        {
            // Binding happens once per dialog; later candidate changes flow through the shared
            // CandidateList.
            if (autoCompletePropertiesBound)
                return;
            mSeachTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;

            iAutoCompleteProperties2.SetOptions(0x111u);

            IEnumString propStrings = candidateListProperties;
            // Reading Handle creates the text box's window if needed; the COM object attaches to
            // that window and enumerates propStrings.
            iAutoCompleteProperties2.Init(new HandleRef(mSeachTextBox, mSeachTextBox.Handle), propStrings, string.Empty, string.Empty);
            autoCompletePropertiesBound = true;
        }

        /// <summary>
        /// Initialize memebers necessary for the autocomplete to work.
        /// </summary>
        private void InitializePropertiesAutoComplete()
        {
            // Creates the COM class with this CLSID once and casts the same instance to the three
            // interfaces it is used through.
            if (autoCompleteProperties != null)
                return;
            Type AutoCompleteType = Type.GetTypeFromCLSID(new Guid("{00BB2763-6A77-11D0-A535-00C04FD7D062}"));
            autoCompleteProperties = Activator.CreateInstance(AutoCompleteType);
            iAutoCompleteProperties = (NativeMethods.IAutoComplete)autoCompleteProperties;
            iAutoCompleteProperties2 = (NativeMethods.IAutoComplete2)autoCompleteProperties;
            iAutoCompletePropertiesDropDown = (NativeMethods.IAutoCompleteDropDown)autoCompleteProperties;
        }

        private void PropertiesSearchBox_TextChanged(object sender, EventArgs e)
        {
            // Empty text leaves the current candidate list unchanged.
            if (string.IsNullOrEmpty(mSeachTextBox.Text))
                return;

            uint dropDownStatusFlags;
            StringBuilder dropDownString;
            try
            {
                // If the COM call fails, the handler gives up silently and no filtering or list
                // selection happens for this keystroke.
                iAutoCompletePropertiesDropDown.GetDropDownStatus(out dropDownStatusFlags, out dropDownString);
            }
            catch (Exception)
            {
                return;
            }

            if (dropDownString == null)
                dropDownString = new StringBuilder(mSeachTextBox.Text);

            List<string> filteredProperties = new List<string>();
            int i;
            // Case-insensitive substring match: text "wid" keeps both "Width" and "Wall Width".
            for (i = 0; i < autoCompletePropertiesStrings.Count; i++)
            {
                if (autoCompletePropertiesStrings[i].ToLower().Contains(mSeachTextBox.Text.ToLower()))
                    filteredProperties.Add(autoCompletePropertiesStrings[i]);
            }

            if (doReloadData)
            {
                candidateListProperties.ReplaceCandidateList(filteredProperties.ToArray());
                iAutoCompletePropertiesDropDown.ResetEnumerator();
            }

            foreach (string field in filteredProperties)
            {
                // An exact, case-sensitive match selects every list item with that name and
                // scrolls to it; HideSelection is false, so the highlight stays visible while the
                // search box has focus.
                if (field.Equals(mSeachTextBox.Text))
                {
                    foreach (ListViewItem item in mPropertyListView.Items)
                    {
                        PropertyManaged param = (PropertyManaged)item.Tag;
                        if (param.Name.Equals(field))
                        {
                            item.Selected = true;
                            item.EnsureVisible();
                        }
                    }
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        Label mElementClassificationLabel;
        Label mSearchPropertyLabel;
        ComboBox mElemClassificationComboBox;
        PictureBox mElemClassificationPictureBox;
        PictureBox mPropertySearchPictureBox;
        TextBox mSeachTextBox;
        /// <summary>
        /// Check boxes drive PropertiesView_ItemCheck; each item's Tag holds its PropertyManaged.
        /// </summary>
        ListView mPropertyListView;
        /// <summary>
        /// Closes the dialog with DialogResult.OK. It starts disabled and is enabled by the
        /// classification handler.
        /// </summary>
        Button mSelectButton;
        Button mCancelButton;
        ColumnHeader mName;
        ColumnHeader mType;

        #region Constructor&Destructor
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base call releases the form and
            // its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mElementClassificationLabel = new System.Windows.Forms.Label();
            mSearchPropertyLabel = new System.Windows.Forms.Label();
            mElemClassificationComboBox = new System.Windows.Forms.ComboBox();
            mElemClassificationPictureBox = new System.Windows.Forms.PictureBox();
            mPropertySearchPictureBox = new System.Windows.Forms.PictureBox();
            mSeachTextBox = new System.Windows.Forms.TextBox();
            mPropertyListView = new System.Windows.Forms.ListView();
            mSelectButton = new System.Windows.Forms.Button();
            mCancelButton = new System.Windows.Forms.Button();
            mName = new System.Windows.Forms.ColumnHeader();
            mType = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(mElemClassificationPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mPropertySearchPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ElementClassificationLabel
            // 
            mElementClassificationLabel.AutoSize = true;
            mElementClassificationLabel.Location = new System.Drawing.Point(29, 15);
            mElementClassificationLabel.Name = "ElementClassificationLabel";
            mElementClassificationLabel.Size = new System.Drawing.Size(112, 13);
            mElementClassificationLabel.TabIndex = 0;
            mElementClassificationLabel.Text = PelbeRen.Resources.Resources.AC_PropertySelector_ElementClassificationLabel;
            // 
            // SearchPropertyLabel
            // 
            mSearchPropertyLabel.AutoSize = true;
            mSearchPropertyLabel.Location = new System.Drawing.Point(29, 41);
            mSearchPropertyLabel.Name = "SearchPropertyLabel";
            mSearchPropertyLabel.Size = new System.Drawing.Size(86, 13);
            mSearchPropertyLabel.TabIndex = 1;
            mSearchPropertyLabel.Text = PelbeRen.Resources.Resources.AC_PropertySelector_SearchPropertyLabel;
            // 
            // ElemClassificationComboBox
            // 
            mElemClassificationComboBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            mElemClassificationComboBox.FormattingEnabled = true;
            mElemClassificationComboBox.Location = new System.Drawing.Point(168, 11);
            mElemClassificationComboBox.Name = "ElemClassificationComboBox";
            mElemClassificationComboBox.Size = new System.Drawing.Size(140, 21);
            mElemClassificationComboBox.TabIndex = 0;
            mElemClassificationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            mElemClassificationComboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            // 
            // ElemClassificationPictureBox
            // 
            mElemClassificationPictureBox.Location = new System.Drawing.Point(3, 12);
            mElemClassificationPictureBox.Name = "ElemClassificationPictureBox";
            mElemClassificationPictureBox.Image = global::PelbeRen.Resources.Resources.PropertyDialog_ElementClassification;
            mElemClassificationPictureBox.Size = new System.Drawing.Size(20, 20);
            mElemClassificationPictureBox.TabIndex = 3;
            mElemClassificationPictureBox.TabStop = false;
            // 
            // PropertySearchPictureBox
            // 
            mPropertySearchPictureBox.Location = new System.Drawing.Point(3, 38);
            mPropertySearchPictureBox.Name = "PropertySearchPictureBox";
            mPropertySearchPictureBox.Image = global::PelbeRen.Resources.Resources.PropertyDialog_Search;
            mPropertySearchPictureBox.Size = new System.Drawing.Size(20, 20);
            mPropertySearchPictureBox.TabIndex = 4;
            mPropertySearchPictureBox.TabStop = false;
            // 
            // PropertySearchBox
            // 
            mSeachTextBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            mSeachTextBox.Location = new System.Drawing.Point(168, 38);
            mSeachTextBox.Name = "SeachTextBox";
            mSeachTextBox.Size = new System.Drawing.Size(140, 20);
            mSeachTextBox.TabIndex = 1;
            mSeachTextBox.TextChanged += new EventHandler(PropertiesSearchBox_TextChanged);
            mSeachTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(PropertySearchBox_PreviewKeyDown);
            // 
            // PropertyListView
            // 
            mPropertyListView.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            mPropertyListView.CheckBoxes = true;
            mPropertyListView.Columns.AddRange(new ColumnHeader[] {
            mName,
            mType});
            mPropertyListView.Location = new System.Drawing.Point(3, 68);
            mPropertyListView.Name = "PropertyListView";
            mPropertyListView.Size = new System.Drawing.Size(305, 336);
            mPropertyListView.TabIndex = 2;
            mPropertyListView.UseCompatibleStateImageBehavior = false;
            mPropertyListView.View = System.Windows.Forms.View.Details;
            mPropertyListView.FullRowSelect = true;
            mPropertyListView.HideSelection = false;
            mPropertyListView.ItemCheck += new ItemCheckEventHandler(PropertiesView_ItemCheck);
            // 
            // SelectButton
            // 
            mSelectButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            mSelectButton.Location = new System.Drawing.Point(233, 410);
            mSelectButton.Name = "SelectButton";
            mSelectButton.Size = new System.Drawing.Size(75, 23);
            mSelectButton.TabIndex = 4;
            mSelectButton.Text = Resources.Resources.AC_Select_Button;
            mSelectButton.UseVisualStyleBackColor = true;
            mSelectButton.DialogResult = DialogResult.OK;
            mSelectButton.Enabled = false;
            //
            //  CancelButton
            //
            mCancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            mCancelButton.Location = new System.Drawing.Point(152, 410);
            mCancelButton.Name = "CancelButton";
            mCancelButton.Size = new System.Drawing.Size(75, 23);
            mCancelButton.TabIndex = 3;
            mCancelButton.Text = Resources.Resources.AC_Cancel_Button;
            mCancelButton.UseVisualStyleBackColor = true;
            mCancelButton.DialogResult = DialogResult.Cancel;
            //
            // Name Column
            //
            this.mName.Text = Resources.Resources.AC_PropertySelector_ListView_Column_Name;
            this.mName.Width = 215;
            //
            // Type Column
            //
            this.mType.Text = Resources.Resources.AC_PropertySelector_ListView_Column_Type;
            this.mType.Width = 68;
            // 
            // PropertySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 438);
            this.MinimumSize = new System.Drawing.Size(310, 438);
            this.Controls.Add(mCancelButton);
            this.Controls.Add(mSelectButton);
            this.Controls.Add(mPropertyListView);
            this.Controls.Add(mSeachTextBox);
            this.Controls.Add(mPropertySearchPictureBox);
            this.Controls.Add(mElemClassificationPictureBox);
            this.Controls.Add(mElemClassificationComboBox);
            this.Controls.Add(mSearchPropertyLabel);
            this.Controls.Add(mElementClassificationLabel);
            this.Name = "ACPropertySelector";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowIcon = false;
            this.Text = PelbeRen.Resources.Resources.AC_PropertySelector;
            ((System.ComponentModel.ISupportInitialize)(mElemClassificationPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mPropertySearchPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
