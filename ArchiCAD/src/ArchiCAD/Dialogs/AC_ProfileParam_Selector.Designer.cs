namespace ArchiCAD.Dialogs
{
    partial class AC_ProfileParam_Selector
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            try
            {
                #region UI & Layout
                #region List Controls

                #region Attribute ImageViews

                this.BeamImageView = new Eto.Forms.ImageView();
                this.BeamImageView.Size = new Eto.Drawing.Size(18, 16);
                this.BeamImageView.Visible = true;
                this.BeamImageView.ID = "BeamImageView";

                this.ColumnImageView = new Eto.Forms.ImageView();
                this.ColumnImageView.Size = new Eto.Drawing.Size(18, 16);
                this.ColumnImageView.Visible = true;
                this.ColumnImageView.ID = "ColumnImageView";

                this.WallImageView = new Eto.Forms.ImageView();
                this.WallImageView.Size = new Eto.Drawing.Size(18, 16);
                this.WallImageView.Visible = true;
                this.WallImageView.ID = "WallImageView";

                this.IsCoreImageView = new Eto.Forms.ImageView();
                this.IsCoreImageView.Size = new Eto.Drawing.Size(16, 16);
                this.IsCoreImageView.ID = "IsCoreImageView";

                this.ProfileImageView = new Eto.Forms.ImageView();
                this.ProfileImageView.Size = new Eto.Drawing.Size(100, 100);
                this.ProfileImageView.ID = "ProfileImageView";

                #endregion

                #region Info Labels

                this.SizeLabel = new Eto.Forms.Label();
                this.SizeLabel.Size = new Eto.Drawing.Size(27, 16);
                this.SizeLabel.Text = "";
                this.SizeLabel.ID = "SizeLabel";

                this.NameLabel = new Eto.Forms.Label();
                this.NameLabel.Size = new Eto.Drawing.Size(35, 16);
                this.NameLabel.Text = "";
                this.NameLabel.ID = "NameLabel";
                
                #endregion

                #region GridView Controls
                #region GridView Settings

                this.ProfileGridColumn1 = new Eto.Forms.GridColumn
                {
                    DataCell = new Eto.Forms.TextBoxCell("Name"),
                    AutoSize = true,
                    Width = 245,
                    Resizable = false,
                };

                this.ProfileGridColumn2 = new Eto.Forms.GridColumn
                {
                    DataCell = new Eto.Forms.ImageViewCell("WallIconIfAny"),
                    AutoSize = false,
                    Width = 20,
                    Resizable = false,
                };

                this.ProfileGridColumn3 = new Eto.Forms.GridColumn
                {
                    DataCell = new Eto.Forms.ImageViewCell("ColumnIconIfAny"),
                    AutoSize = false,
                    Width = 20,
                    Resizable = false,
                };

                this.ProfileGridColumn4 = new Eto.Forms.GridColumn
                {
                    DataCell = new Eto.Forms.ImageViewCell("BeamIconIfAny"),
                    AutoSize = false,
                    Width = 20,
                    Resizable = false,
                };
                #endregion
                #endregion

                #region Item Selection Controls

                this.ProfileListView = new IconGridLayout<IconItem>();
                this.ProfileListView.Size = new Eto.Drawing.Size(315, 220);
                this.ProfileListView.View = View.LargeIcon;
                this.ProfileListView.ItemImageSize = new Eto.Drawing.Size(54, 54);
                this.ProfileListView.SelectedItemsChanged += new System.EventHandler<System.EventArgs>(this.ProfileListView_SelectedIndexChanged);
                this.ProfileListView.MouseDoubleClick += new System.EventHandler<Eto.Forms.MouseEventArgs>(this.OnMouseDoubleClick);
                this.ProfileListView.MouseMove += new System.EventHandler<Eto.Forms.MouseEventArgs>(OnMouseMove);
                this.ProfileListView.MouseLeave += new System.EventHandler<Eto.Forms.MouseEventArgs>(OnMouseLeave);
                this.ProfileListView.ID = "listView1";

                this.ProfileGridView = new ACGridView();
                this.ProfileGridView.AllowMultipleSelection = false;
                this.ProfileGridView.Visible = false;
                this.ProfileGridView.ShowHeader = false;
                this.ProfileGridView.Size = new Eto.Drawing.Size(300, 450);
                this.ProfileGridView.SelectedItemsChanged += new System.EventHandler<System.EventArgs>(this.ProfileGridView_SelectedIndexChanged);
                this.ProfileGridView.CellDoubleClick += new System.EventHandler<Eto.Forms.GridCellMouseEventArgs>(this.OnCellDoubleClick);
                this.ProfileGridView.MouseMove += new System.EventHandler<Eto.Forms.MouseEventArgs>(OnMouseMove);
                this.ProfileGridView.MouseLeave += new System.EventHandler<Eto.Forms.MouseEventArgs>(OnMouseLeave);
                this.ProfileGridView.Columns.Add(this.ProfileGridColumn1);
                this.ProfileGridView.Columns.Add(this.ProfileGridColumn2);
                this.ProfileGridView.Columns.Add(this.ProfileGridColumn3);
                this.ProfileGridView.Columns.Add(this.ProfileGridColumn4);
                this.ProfileGridView.ID = "ProfileGridView";

                #endregion
                #endregion

                #region Buttons
                this.ExitButton = new Eto.Forms.Button();
                this.ExitButton.Size = new Eto.Drawing.Size(75, 26);
                this.ExitButton.Text = ArchiCAD.Resources.Resources.AC_Cancel_Button;
                this.ExitButton.Click += new System.EventHandler<System.EventArgs>(this.OnCancelButtonClick);
                this.ExitButton.ID = "ExitButton";

                this.SelectButton = new Eto.Forms.Button();
                this.SelectButton.Size = new Eto.Drawing.Size(75, 26);
                this.SelectButton.Text = ArchiCAD.Resources.Resources.AC_Select_Button;
                this.SelectButton.Enabled = false;
                this.SelectButton.Click += new System.EventHandler<System.EventArgs>(this.OnSelectButtonClick);
                this.SelectButton.ID = "SelectButton";

                this.ProfileGridViewButton = new ImageCheckButton(AC_Utility.Image.ToEto(Resources.ImageResources.ProfileSelector_Preview_Thumbnails));
                this.ProfileGridViewButton.ToolTip = ArchiCAD.Resources.Resources.ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons;
                this.ProfileGridViewButton.Size = new Eto.Drawing.Size(35, 15);
                this.ProfileGridViewButton.CheckedStateChanged += new System.EventHandler<System.EventArgs>(this.ProfileGridViewButton_CheckedStateChanged);
                this.ProfileGridViewButton.ID = "ProfileGridViewButton";

                this.ProfileListViewButton = new ImageCheckButton(AC_Utility.Image.ToEto(Resources.ImageResources.ProfileSelector_Preview_List));
                this.ProfileListViewButton.ToolTip = ArchiCAD.Resources.Resources.ACCompositeSelector_InitializeComponent_Display_Mode__List__Icons;
                this.ProfileListViewButton.Size = new Eto.Drawing.Size(35, 15);
                this.ProfileListViewButton.CheckedStateChanged += new System.EventHandler<System.EventArgs>(this.ProfileListViewButton_CheckedStateChanged);
                this.ProfileListViewButton.ID = "ProfileListViewButton";

                this.BeamButton = new ImageCheckButton(AC_Utility.Image.ToEto(Resources.ImageResources.Beam));
                this.BeamButton.ToolTip = "Show profiles available for Beam elements";
                this.BeamButton.Size = new Eto.Drawing.Size(30, 30);
                this.BeamButton.CheckedStateChanged += new System.EventHandler<System.EventArgs>(Button_CheckedStateChanged);
                this.BeamButton.ID = "BeamButton";

                this.ColumnButton = new ImageCheckButton(AC_Utility.Image.ToEto(Resources.ImageResources.Column));
                this.ColumnButton.ToolTip = "Show profiles available for Column elements";
                this.ColumnButton.Size = new Eto.Drawing.Size(30, 30);
                this.ColumnButton.CheckedStateChanged += new System.EventHandler<System.EventArgs>(Button_CheckedStateChanged);
                this.ColumnButton.ID = "ColumnButton";

                this.WallButton = new ImageCheckButton(AC_Utility.Image.ToEto(Resources.ImageResources.Wall));
                this.WallButton.ToolTip = "Show profiles available for Wall elements";
                this.WallButton.Size = new Eto.Drawing.Size(30, 30);
                this.WallButton.CheckedStateChanged += new System.EventHandler<System.EventArgs>(Button_CheckedStateChanged);
                this.WallButton.ID = "WallButton";
                #endregion

                #region Parameter Controls
                #region Text Boxes and Combo Boxes

                this.ProfileSearchLabel = new Eto.Forms.Label();
                this.ProfileSearchLabel.Size = new Eto.Drawing.Size(110, 25);
                this.ProfileSearchLabel.Text = ArchiCAD.Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Parameter_;
                this.ProfileSearchLabel.ID = "ProfileSearchLabel";

                this.ProfileComboBox = new Eto.Forms.ComboBox();
                this.ProfileComboBox.Size = new Eto.Drawing.Size(145, 25);
                this.ProfileComboBox.SelectedValueChanged += new System.EventHandler<System.EventArgs>(this.ProfileComboBox_SelectedIndexChanged);
                this.ProfileComboBox.TextChanged += new System.EventHandler<System.EventArgs>(this.ProfileComboBox_TextChanged);
                this.ProfileComboBox.ID = "ProfileComboBox";

                this.ParameterSearchLabel = new Eto.Forms.Label();
                this.ParameterSearchLabel.Size = new Eto.Drawing.Size(110, 25);
                this.ParameterSearchLabel.Text = ArchiCAD.Resources.Resources.ACLibPartSelector_InitializeComponent_Search_Parameter_;
                this.ParameterSearchLabel.ID = "ParameterSearchLabel";

                this.ParameterSearchBox = new Eto.Forms.SearchBox();
                this.ParameterSearchBox.Size = new Eto.Drawing.Size(145, 25);
                this.ParameterSearchBox.TextChanged += new System.EventHandler<System.EventArgs>(this.ParameterSearchBox_TextChanged);
                this.ParameterSearchBox.ID = "ParameterSearchBox";
                #endregion

                #region Splitter
                this.VerticalSplitter = new Eto.Forms.Splitter();
                this.VerticalSplitter.Size = new Eto.Drawing.Size(600, 450);
                this.VerticalSplitter.Orientation = Eto.Forms.Orientation.Horizontal;
                this.VerticalSplitter.Position = 350;
                this.VerticalSplitter.Enabled = false;
                this.VerticalSplitter.ID = "VerticalSplitter";
                #endregion

                #region GridView
                this.ParameterGridView = new ACGridView();
                this.ParameterGridView.AllowMultipleSelection = false;
                this.ParameterGridView.Visible = true;
                this.ParameterGridView.ShowHeader = true;
                this.ParameterGridView.Size = new Eto.Drawing.Size(220, 450);

                this.ParamNameGridColumn1 = new Eto.Forms.GridColumn
                {
                    DataCell = new ProfileParamCustomCheckCell(),
                    Width = 20,
                    Resizable = false,
                    AutoSize = false,
                };

                this.ParamNameGridColumn2 = new Eto.Forms.GridColumn
                {
                    DataCell = new Eto.Forms.TextBoxCell("Name"),
                    Width = 200,
                    Resizable = true,
                    HeaderText = ArchiCAD.Resources.Resources.ACLibPartSelector_InitializeComponent_Name,
                    AutoSize = true,
                };

                this.ParameterGridView.Columns.Add(this.ParamNameGridColumn1);
                this.ParameterGridView.Columns.Add(this.ParamNameGridColumn2);
                this.ParameterGridView.ID = "ParameterGridView";
                #endregion
                #endregion

                Eto.Forms.TableLayout contentTableLayout;
                Eto.Forms.TableLayout subLayout;

                #region First Panel Left Side
                Eto.Forms.DynamicLayout firstPanelTableLayout = new Eto.Forms.DynamicLayout
                { DefaultSpacing = new Eto.Drawing.Size(1, 1), Padding = new Eto.Drawing.Padding(5) };

                contentTableLayout = new Eto.Forms.TableLayout(2, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                contentTableLayout.Add(this.ProfileSearchLabel, 0, 0);
                contentTableLayout.Add(this.ProfileComboBox, 1, 0);

                firstPanelTableLayout.Add(contentTableLayout);
                contentTableLayout = new Eto.Forms.TableLayout(4, 1)
                { Spacing = new Eto.Drawing.Size(5, 5), Padding = new Eto.Drawing.Padding(5) };

                subLayout = new Eto.Forms.TableLayout(1, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout.Add(this.WallButton, 0, 0);

                Eto.Forms.TableLayout subLayout2 = new Eto.Forms.TableLayout(1, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout2.Add(this.ColumnButton, 0, 0);

                Eto.Forms.TableLayout subLayout3 = new Eto.Forms.TableLayout(1, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout3.Add(this.BeamButton, 0, 0);

                contentTableLayout.Add(subLayout, 0, 0, false, false);
                contentTableLayout.Add(subLayout2, 1, 0, false, false);
                contentTableLayout.Add(subLayout3, 2, 0, false, false);
                contentTableLayout.SetColumnScale(0, false);
                contentTableLayout.SetColumnScale(1, false);
                contentTableLayout.SetColumnScale(2, false);

                firstPanelTableLayout.Add(contentTableLayout);

                #region Profile Selector Preview
                contentTableLayout = new Eto.Forms.TableLayout(2, 1);
                Eto.Forms.DynamicLayout subLayout1 = new Eto.Forms.DynamicLayout
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout1.AddAutoSized(this.ProfileImageView);

                subLayout = new Eto.Forms.TableLayout(1, 5)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout.Add(this.NameLabel, 0, 0);
                subLayout.Add(this.SizeLabel, 0, 1);

                subLayout2 = new Eto.Forms.TableLayout(4, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout2.Add(this.WallImageView, 0, 0);
                subLayout2.Add(this.ColumnImageView, 1, 0);
                subLayout2.Add(this.BeamImageView, 2, 0);
                subLayout2.SetColumnScale(0, false);
                subLayout2.SetColumnScale(1, false);
                subLayout2.SetColumnScale(2, false);
                subLayout.Add(subLayout2, 0, 2);


                subLayout2 = new Eto.Forms.TableLayout(4, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };
                subLayout2.Add(this.IsCoreImageView, 0, 0);
                subLayout2.SetColumnScale(0, false);

                subLayout.Add(subLayout2, 0, 3);

                contentTableLayout.Add(subLayout1, 0, 0, false, false);
                contentTableLayout.Add(subLayout, 1, 0, false, false);

                firstPanelTableLayout.Add(contentTableLayout);
                #endregion

                middleTableLayout = new Eto.Forms.TableLayout(1, 1);
                middleTableLayout.Add(this.ProfileListView, 0, 0, false, false);

                firstPanelTableLayout.Add(middleTableLayout, null, true);
                #endregion

                #region Second Panel Right Side
                this.VerticalSplitter.Panel1 = firstPanelTableLayout;

                Eto.Forms.TableLayout secondPanelTableLayout = new Eto.Forms.TableLayout(1, 2)
                { Spacing = new Eto.Drawing.Size(5, 5), Padding = new Eto.Drawing.Padding(5) };

                subLayout = new Eto.Forms.TableLayout(2, 1)
                { Spacing = new Eto.Drawing.Size(5, 5) };

                subLayout.Add(this.ParameterSearchLabel, 0, 0);
                subLayout.Add(this.ParameterSearchBox, 1, 0);

                secondPanelTableLayout.Add(subLayout, 0, 0);
                secondPanelTableLayout.Add(this.ParameterGridView, 0, 1);

                this.VerticalSplitter.Panel2 = secondPanelTableLayout;
                #endregion

                Eto.Forms.DynamicLayout contentLayout = new Eto.Forms.DynamicLayout
                { DefaultSpacing = new Eto.Drawing.Size(1, 1), Padding = new Eto.Drawing.Padding(0) };
                contentLayout.Add(this.VerticalSplitter, null, true);

                Eto.Forms.TableLayout bottomLayout = new Eto.Forms.TableLayout(5, 1);
                bottomLayout.Padding = new Eto.Drawing.Padding(5);
                bottomLayout.SetColumnScale(2, true);
                bottomLayout.SetRowScale(0, false);
                bottomLayout.Add(this.ProfileGridViewButton, 0, 0);
                bottomLayout.Add(this.ProfileListViewButton, 1, 0);
                bottomLayout.Add(this.ExitButton, 3, 0);
                bottomLayout.Add(this.SelectButton, 4, 0);

                contentLayout.Add(bottomLayout, null, false);

                this.Content = contentLayout;
                #endregion

                this.Size = new Eto.Drawing.Size(600, 465);
                this.WindowStyle = Eto.Forms.WindowStyle.None;
                this.ShowInTaskbar = false;
                this.Minimizable = false;
                this.Maximizable = false;
                this.Resizable = false;
                this.Topmost = true;
                this.Load += new System.EventHandler<System.EventArgs>(this.OnLoad);
                this.LostFocus += new System.EventHandler<System.EventArgs>(this.OnDeactivate);
                this.Closing += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.OnClosing);
                this.ID = "ACProfileSelector";
            }
            catch (System.Exception)
            {
            }
        }

        private System.ComponentModel.IContainer components;
        private Eto.Forms.Button ExitButton;
        private Eto.Forms.Button SelectButton;
        private ImageCheckButton ProfileGridViewButton;
        private ImageCheckButton ProfileListViewButton;
        private ImageCheckButton WallButton;
        private ImageCheckButton ColumnButton;
        private ImageCheckButton BeamButton;
        private IconGridLayout<IconItem> ProfileListView;
        private ACGridView ProfileGridView;
        private Eto.Forms.ImageView ProfileImageView;
        private Eto.Forms.Label NameLabel;
        private Eto.Forms.Label SizeLabel;
        private Eto.Forms.ImageView IsCoreImageView;
        private Eto.Forms.ImageView BeamImageView;
        private Eto.Forms.ImageView ColumnImageView;
        private Eto.Forms.ImageView WallImageView;
        private Eto.Forms.GridColumn ProfileGridColumn1;
        private Eto.Forms.GridColumn ProfileGridColumn2;
        private Eto.Forms.GridColumn ProfileGridColumn3;
        private Eto.Forms.GridColumn ProfileGridColumn4;
        private Eto.Forms.Label ProfileSearchLabel;
        private Eto.Forms.ComboBox ProfileComboBox;
        private Eto.Forms.SearchBox ParameterSearchBox;
        private Eto.Forms.Label ParameterSearchLabel;
        private Eto.Forms.Splitter VerticalSplitter;
        private ACGridView ParameterGridView;
        private Eto.Forms.GridColumn ParamNameGridColumn1;
        private Eto.Forms.GridColumn ParamNameGridColumn2;
        private Eto.Forms.TableLayout middleTableLayout;
    }
}
