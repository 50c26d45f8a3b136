/*
 * Lets the user pick a profile from an attribute tree and check which of its parameters act as
 * modifiers, returning the choice through Profile. Each tree selection rebuilds Profile first and
 * then the checkbox grid of that profile's parameters. Both buttons replace Profile.Modifiers with
 * the checked parameters before closing with true or false. InitialSelection keeps a second
 * instance of the incoming profile, used to reuse its ProfileRef and to preselect checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eto.Drawing;
using Eto.Forms;

using ArchiCAD.Environment;
using ArchiCAD.Model.Attributes;
using ArchiCAD.ModelVisualization.Attributes;

namespace ArchiCAD.UI
{
    public sealed class ParametricProfile : Dialog<bool>
    {
        /// <summary>
        /// A separate instance from Profile, built from its own copy of the incoming modifiers
        /// list.
        /// </summary>
        private Model.Attributes.ParametricProfile InitialSelection { get; }
        public Model.Attributes.ParametricProfile Profile { get; private set; }

        public ParametricProfile(ProfilePickerDescriptor descriptor, IAttributeProvider attributeProvider, Model.Attributes.ParametricProfile profile)
        {
            // With a null profile, both properties stay null, so OK starts disabled and the grid
            // starts empty.
            if (profile != null)
            {
                this.InitialSelection = new Model.Attributes.ParametricProfile(profile.ProfileRef, new List<ProfileParameter>(profile.Modifiers));
                this.Profile = new Model.Attributes.ParametricProfile(profile.ProfileRef, new List<ProfileParameter>(profile.Modifiers));
            }

            this.InitializeComponents(descriptor, attributeProvider);
        }

        /// <summary>
        /// Builds one grid row per parameter. Column 0 holds the check state, column 1 holds the
        /// name, and Tag keeps the ProfileParameter so OnClose can read it back.
        /// </summary>
        private DataStoreCollection<GridItem> CreateDataStore(Profile profile)
        {
            if (profile == null)
            {
                return new DataStoreCollection<GridItem>(Enumerable.Empty<GridItem>());
            }

            return new DataStoreCollection<GridItem>(profile.Parameters.Select(p => new GridItem(GetInitialCheckState(p), p.Name) { Tag = p }));
        }

        void OnLoad(object sender, EventArgs e)
        {
            var pos = Mouse.Position;
            var screen = Screen.FromPoint(pos);
            // Flips left of the pointer if the dialog would pass the right edge, and keeps a 10 px
            // bottom margin, clamped at the working-area top.
            if (pos.X + this.ClientSize.Width > screen.WorkingArea.Right) pos.X -= this.ClientSize.Width;
            if (pos.Y + this.ClientSize.Height + 10 > screen.WorkingArea.Bottom) pos.Y = Math.Max(screen.WorkingArea.Top, screen.WorkingArea.Bottom - this.ClientSize.Height - 10);

            this.Location = new Point(pos);
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs<Profile> e)
        {
            // If the selection is the initial profile's target, the original ProfileRef is reused;
            // any other selection is wrapped anew, and an empty selection sets Profile to null.
            this.Profile = e.Attribute is null ? null : new Model.Attributes.ParametricProfile(e.Attribute == this.InitialSelection?.ProfileRef.Get ? this.InitialSelection.ProfileRef : e.Attribute);

            // OK needs a selected profile, while Cancel stays enabled.
            this.DefaultButton.Enabled = e.Attribute is not null;

            // This must follow the Profile assignment, because GetInitialCheckState reads Profile
            // while the rows are built.
            this.ParameterView.DataStore = this.CreateDataStore(e.Attribute);
        }

        /// <summary>
        /// Runs for OK and Cancel alike. Profile.Modifiers is rebuilt from the rows checked at
        /// closing time, in grid order.
        /// </summary>
        void OnClose(bool result)
        {
            if (this.Profile != null)
            {
                this.Profile.Modifiers.Clear();
                foreach (var item in this.ParameterView.DataStore.OfType<GridItem>())
                {
                    // Column 0 is the check cell, first filled by CreateDataStore and then edited
                    // by the user.
                    if (Convert.ToBoolean(item.GetValue(0))) this.Profile.Modifiers.Add(item.Tag as ProfileParameter);
                }
            }

            this.Close(result);
        }

        private bool GetInitialCheckState(ProfileParameter param)
        {
            // A row starts checked only when Profile compares equal to InitialSelection and the
            // initial modifiers contain a parameter with the same name. A null initial profile
            // leaves every row unchecked.
            return this.InitialSelection != null && this.Profile == this.InitialSelection
                && this.InitialSelection.Modifiers.Any(p => p.Name == param.Name);
        }

        private GridView ParameterView { get; set; }
        private HierarchicalAttributeControl<Profile> AttributeTree { get; set; }

        private static string CheckColumnId = "checkColumnId";
        private static string NameColumnId = "nameColumnId";

        /// <summary>
        /// Width reserved for the grid's vertical scrollbar when sizing the name column.
        /// </summary>
        private byte ScrollBarSize => 18;

        private void InitializeComponents(ProfilePickerDescriptor descriptor, IAttributeProvider attributeProvider)
        {
            // Starts the tree on the initial profile's target, or with no selection when there is
            // none.
            this.AttributeTree = new HierarchicalAttributeControl<Profile>(descriptor, attributeProvider, InitialSelection?.ProfileRef.Get);
            this.AttributeTree.SelectionChanged += this.OnSelectionChanged;

            this.ParameterView = new GridView()
            {
                ID = nameof(ParameterView),
                Style = UI.Styles.DefaultGridStyle,
                AllowColumnReordering = false,
                AllowMultipleSelection = false,
                AllowEmptySelection = true,
                Border = BorderType.None,
                GridLines = GridLines.None,
                ShowHeader = false,
            };
            this.ParameterView.Columns.Add(new GridColumn
            {
                ID = CheckColumnId,
                Width = 22,
                Editable = true,
                DataCell = new CheckBoxCell(0) { Style = UI.Styles.BorderlessCellStyle },
            });
            this.ParameterView.Columns.Add(new GridColumn
            {
                ID = NameColumnId,
                Width = this.AttributeTree.Width - 22 - ScrollBarSize,
                DataCell = new TextBoxCell(1) { Style = UI.Styles.BorderlessCellStyle },
            });
            // Profile is already set by the constructor here, so preselected checks depend on how
            // it compares with InitialSelection.
            this.ParameterView.DataStore = this.CreateDataStore(InitialSelection?.ProfileRef.Get);

            var modifierLayout = new DynamicLayout();
            modifierLayout.Add(new DynamicLayout(new DynamicRow(new Label { Text = "Modifiers" })) { Padding = new Padding(5) });
            modifierLayout.Add(new DynamicLayout(new DynamicRow(this.ParameterView)));

            var splitter = new Splitter
            {
                Orientation = Orientation.Vertical,
                Panel1 = this.AttributeTree,
                Panel1MinimumSize = 300,
                Panel2 = modifierLayout,
                Panel2MinimumSize = 100,
            };

            this.DefaultButton = new Button { Text = "OK", Size = new Size(70, 23) };
            this.DefaultButton.Click += (s, e) => this.OnClose(true);
            this.DefaultButton.Enabled = this.InitialSelection != null;

            this.AbortButton = new Button { Text = "Cancel", Size = new Size(70, 23) };
            this.AbortButton.Click += (s, e) => this.OnClose(false);
            var buttonLayout = new TableLayout(2, 1) 
            {
                Padding = new Padding(5),
                Spacing = new Size(5, 5),
            };
            buttonLayout.Add(this.AbortButton, 0, 0, true, false);
            buttonLayout.Add(this.DefaultButton, 1, 0, true, false);

            var contentLayout = new DynamicLayout();
            // The splitter row stretches vertically, while the button row keeps its own height.
            contentLayout.Add(new DynamicLayout(new DynamicRow(splitter)), null, true);
            contentLayout.Add(buttonLayout, null, false);

            this.ID = nameof(ParametricProfile);
            this.Content = contentLayout;
            // Sizes the dialog from the tree alone. OnLoad later uses this ClientSize to keep the
            // dialog on screen.
            this.ClientSize = this.AttributeTree.Size;

            this.WindowStyle = WindowStyle.None;
            this.ShowInTaskbar = true;
            this.Topmost = true;
            this.Load += this.OnLoad;
        }
    }
}
