/*
 * Shows a modal list of fonts with a preview label above it. Hovering a row previews that font,
 * leaving the grid restores the preview of the current choice, and releasing the mouse on a row
 * stores that font and closes the form with Ok. The constructor sets Selected before
 * PopulatePicker and CreateSample because both read it.
 */
using Eto.Drawing;
using Eto.Forms;
using ArchiCAD.Base;
using ArchiCAD.ModelVisualization;
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.UI
{
    internal sealed class FontPicker : ModalForm
    {
        public AC_Font Selected { get; private set; }

        private Label FontSampleLabel { get; } = new Label();
        private GridView FontGridView { get; } = new GridView();

        public FontPicker(List<AC_Font> fonts, AC_Font selected = null)
        {
            Selected = selected;
            InitializeComponent();
            PopulatePicker(fonts);
            CreateSample(Selected);
        }

        private void PopulatePicker(List<AC_Font> fonts)
        {
            FontGridView.DataStore = new DataStoreCollection<GridItem>(fonts.Select(f =>
                new GridItem() { Tag = new FontSelectorVisualizer(f) }
            ));

            if (Selected != null) //Select the already selected value (if there's any)
            {
                // Counts the fonts before the first one equal to Selected, so a match in third
                // place gives 2; with no match idx equals fonts.Count and no row is selected.
                int idx = fonts.TakeWhile(x => !x.Equals(Selected)).Count();
                if (idx < fonts.Count)
                {
                    FontGridView.SelectRow(idx);
                    FontGridView.ScrollToRow(idx);
                }
            }
        }

        private void CreateSample(AC_Font font)
        {
            if (font == null)
            {
                FontSampleLabel.Text = string.Empty;
                return;
            }

            //Test Archicad Fonts in RhinoUI
            FontSampleLabel.Font = new Eto.Drawing.Font(font.Name, 14);
            FontSampleLabel.Text = "Sample text.";
        }

        /// <summary>
        /// Yields null when the point is over no cell or the row's tag is not a
        /// FontSelectorVisualizer.
        /// </summary>
        private AC_Font GetGridItemData(PointF mouseLocation) =>
            (FontGridView.GetCellAt(mouseLocation)?.Item as GridItem)?.Tag is FontSelectorVisualizer value
                ? value.DataValue : null;

        private void OnGridViewMouseUp(object sender, MouseEventArgs e)
        {
            // A release off any row sets Selected to null and leaves the form open.
            Selected = GetGridItemData(e.Location);
            if (Selected != null)
            {
                Close(ModalResult.Ok); //Only close after a valid selection
            }
        }

        private void OnMouseMove(object sender, MouseEventArgs e) => CreateSample(GetGridItemData(e.Location));

        private void OnMouseLeave(object sender, MouseEventArgs e) => CreateSample(Selected);

        private void InitializeComponent()
        {
            //Components
            FontSampleLabel.ID = "FontSample";
            FontSampleLabel.Size = new Eto.Drawing.Size(240, 60);
            FontSampleLabel.TextAlignment = Eto.Forms.TextAlignment.Center;
            FontSampleLabel.VerticalAlignment = Eto.Forms.VerticalAlignment.Top;
            FontSampleLabel.BackgroundColor = Eto.Drawing.SystemColors.ControlBackground;
            FontSampleLabel.TextColor = Eto.Drawing.SystemColors.ControlText;
            FontSampleLabel.Enabled = false;

            FontGridView.ID = "FontGridView";
            FontGridView.Border = BorderType.None;
            FontGridView.Size = new Eto.Drawing.Size(240, 360);
            FontGridView.ShowHeader = false;
            FontGridView.RowHeight = 24;
            FontGridView.AllowEmptySelection = true;
            FontGridView.AllowColumnReordering = false;
            FontGridView.AllowMultipleSelection = false;
            FontGridView.MouseMove += OnMouseMove;
            FontGridView.MouseLeave += OnMouseLeave;
            FontGridView.MouseUp += OnGridViewMouseUp;
            FontGridView.Columns.Add(new GridColumn
            {
                Sortable = false,
                Editable = false,
                AutoSize = false,
                Width = 220,
                DataCell = new ImageTextCell
                {
                    Style = UI.Styles.BorderlessCellStyle,
                    TextBinding = Binding.Property<GridItem, string>(d => (d.Tag as FontSelectorVisualizer).Name)
                }
            });

            //Form Properties
            TableLayout layout = new TableLayout(1, 2)
            {
                Spacing = new Eto.Drawing.Size(0, 0),
                Padding = new Padding(0)
            };

            layout.SetColumnScale(0, false);
            layout.Add(FontSampleLabel, 0, 0);
            layout.Add(FontGridView, 0, 1);

            ID = "ACViewPoints";
            Size = new Eto.Drawing.Size(240, 420);
            Content = layout;
        }
    }
}
