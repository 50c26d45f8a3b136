/*
 * Shows a popup grid of pen swatches, 17 px cells placed twenty per row. Above the grid, a header
 * shows the hovered pen's image and name, or the selected pen's image. Hovering updates the header
 * and HoveredPen and calls Invalidate, and OnPaint frames the hovered cell, or the selected one
 * when nothing is hovered. Releasing the mouse on a cell stores its pen in Selected and closes
 * with Ok. Leaving the grid resets the header.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eto.Drawing;
using Eto.Forms;

using ArchiCAD.Model;
using ArchiCAD.ModelVisualization;

using Pen = ArchiCAD.Model.Pen;

namespace ArchiCAD.UI
{
    internal sealed class PenPicker : ModalForm
    {
        /// <summary>
        /// One shared size for the header image, passed to CreatePenImage each time the image is
        /// rebuilt.
        /// </summary>
        static private Size PictureViewSize { get; } = new Size(60, 30);

        public Pen Selected { get; private set; }
        /// <summary>
        /// Null while the pointer is outside the grid, and OnPaint then falls back to framing
        /// Selected.
        /// </summary>
        private PenSelectorVisualizer HoveredPen { get; set; }
        private Label NameLabel { get; } = new Label();
        private ImageView PictureView { get; } = new ImageView();
        private DynamicLayout PenSelectionLayout { get; } = new DynamicLayout { DefaultSpacing = new Size(0, 0), Padding = new Padding(0) };

        public PenPicker(IEnumerable<Pen> pens, Pen selected = null)
        {
            // Must be set before ShowDefaultHeader, which draws the selected pen's image.
            this.Selected = selected;

            this.InitializeComponent();
            this.ShowDefaultHeader();
            this.PopulatePicker(pens, selected);
        }

        /// <summary>
        /// Clears the name and shows the selected pen's image, or no image when nothing is
        /// selected.
        /// </summary>
        private void ShowDefaultHeader()
        {
            this.NameLabel.Text = string.Empty;
            this.PictureView.Image = this.Selected != null ? new PenSelectorVisualizer(this.Selected).CreatePenImage(PictureViewSize) : null;
        }

        private PenSelectorVisualizer GetCellVisualizer(Object sender)
        {
            // Each cell is a Drawable whose Tag holds its visualizer; any other sender gives null.
            return (sender as Drawable)?.Tag as PenSelectorVisualizer;
        }

        private void OnMouseUp(object sender, EventArgs args)
        {
            // A sender without a pen leaves Selected null and keeps the form open.
            this.Selected = this.GetCellVisualizer(sender)?.DataValue;
            if (this.Selected != null)
            {
                this.Close(ModalResult.Ok);
            }
        }

        private void OnMouseEnterCell(object sender, EventArgs args)
        {
            var visualizer = this.GetCellVisualizer(sender);
            if (visualizer != null)
            {
                this.NameLabel.Text = visualizer.Name;
                this.PictureView.Image = visualizer.CreatePenImage(PictureViewSize);
                this.HoveredPen = visualizer;
            }
            Invalidate();
        }

        private void OnMouseLeaveCell(object sender, EventArgs args)
        {
            Invalidate();
        }

        private void OnMouseLeaveCellLayout(object sender, EventArgs args)
        {
            // Clearing HoveredPen lets OnPaint frame the selected pen again.
            this.HoveredPen = null;
            this.ShowDefaultHeader();
            Invalidate();
        }

        void OnPaint(object sender, PaintEventArgs e)
        {
            var visualizer = this.GetCellVisualizer(sender);
            if (visualizer == null)
                return;

            // Pens are matched by Index rather than by reference.
            var index = visualizer.DataValue.Index;

            // Example: with pen 5 selected and pen 9 hovered, only cell 9 is framed. Once the
            // pointer leaves the grid, cell 5 is framed again.
            if (index == this.HoveredPen?.DataValue.Index || (this.HoveredPen == null && index == this.Selected?.Index))
            {
                var r = e.ClipRectangle;
                // Draws a 1 px black border inside the clip rectangle, with the colour swatch
                // inset by 2 px inside it.
                e.Graphics.DrawRectangle(new Eto.Drawing.Pen(Brushes.Black, 1), r.X, r.Y, r.Width - 1, r.Height - 1);
                e.Graphics.FillRectangle(new SolidBrush(visualizer.Color), r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(visualizer.Color), e.ClipRectangle);
            }
        }

        private void InitializeComponent()
        {
            this.NameLabel.Size = new Size(10, 8);
            this.NameLabel.Visible = true;
            this.PictureView.Size = PictureViewSize;
            this.PictureView.Visible = true;

            var selectedViewer = new DynamicLayout
            {
                DefaultSpacing = new Size(1, 1),
                Padding = new Padding(0)
            };
            var nameLayout = new TableLayout(2, 1)
            {
                Spacing = new Size(5, 5),
                Padding = new Padding(3)
            };

            nameLayout.Add(this.PictureView, 0, 0, false, false);
            nameLayout.Add(this.NameLabel, 1, 0, true, false);
            selectedViewer.Add(nameLayout, false, false);
            selectedViewer.Add(PenSelectionLayout, false, false);

            this.Content = selectedViewer;

            this.PenSelectionLayout.MouseLeave += new EventHandler<MouseEventArgs>(OnMouseLeaveCellLayout);
            this.Size = new Size(362, 284);
            this.ID = "ACPenPicker";
        }

        private void PopulatePicker(IEnumerable<Pen> pens, Pen selected = null)
        {
            var row = new List<Control>();
            foreach (var pen in pens)
            {
                var visualizer = new PenSelectorVisualizer(pen);
                var cell = new Drawable
                {
                    Size = new Size(17, 17),
                    Tag = visualizer,
                    Enabled = true,
                    Visible = true,
                };

                cell.MouseUp += new EventHandler<MouseEventArgs>(OnMouseUp);
                cell.MouseEnter += new EventHandler<MouseEventArgs>(OnMouseEnterCell);
                cell.MouseLeave += new EventHandler<MouseEventArgs>(OnMouseLeaveCell);
                cell.Paint += new EventHandler<PaintEventArgs>(OnPaint);

                row.Add(cell);
                // Every twentieth cell closes a row and adds it to the layout.
                if (row.Count == 20)
                {
                    PenSelectionLayout.AddSeparateRow(padding: new Padding(1), spacing: new Size(1, 1), xscale: false, yscale: false, controls: row);
                    row.Clear();
                }
            }
            if (row.Count > 0)
            {
                // Appends an empty 17 px label after a partial last row. Example: 45 pens give two
                // full rows and a third row of 5 cells plus the label.
                row.Add(new Label { Size = new Size(17, 17) });
                PenSelectionLayout.AddSeparateRow(padding: new Padding(1), spacing: new Size(1, 1), xscale: false, yscale: false, controls: row);
            }
        }
    }
}
