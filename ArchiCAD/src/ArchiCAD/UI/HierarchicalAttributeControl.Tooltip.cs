/*
 * Shows a borderless, topmost window describing an attribute next to a tree row. Show replaces any
 * open tooltip with a new window parked at the display's bottom-right corner and starts a
 * 0.3-second timer. When the timer fires, the window is moved beside the row: on the right, or on
 * the left if the right side would pass the screen's working area. Hide stops a pending timer and
 * closes the window, and it can be called when nothing is shown.
 */
using System;
using ArchiCAD.ModelVisualization.Attributes;
using Eto.Drawing;
using Eto.Forms;

namespace ArchiCAD.UI
{
    public partial class HierarchicalAttributeControl<TAttribute>
    {
        private class TooltipManager
        {
            private AttributeTooltip Tooltip { get; set; }
            private Rectangle ElemBounds { get; set; }
            private UITimer Timer { get; } = new();

            public TooltipManager()
            {
                // Interval is in seconds, so the tooltip moves into place 0.3 s after Show.
                Timer.Interval = 0.3;
                Timer.Elapsed += ShowTooltip;
            }

            private void ShowTooltip(object o, EventArgs e)
            {
                Timer.Stop();
                Tooltip.Location = CalculateTooltipLocation();
            }

            /// <summary>
            /// The side is chosen from the minimum tooltip width, not the actual one. Example: a
            /// row whose right edge is at 1700 on a screen whose working area ends at 1920 gives
            /// 1700 + 300 = 2000 &gt; 1920, so the tooltip's right edge goes at the row's left
            /// middle. Otherwise its left edge goes at the row's right middle. In both cases it is
            /// centred vertically on the row.
            /// </summary>
            private Point CalculateTooltipLocation()
            {
                if (ElemBounds.Right + AttributeTooltip.TooltipMinimumSize.Width > Screen.FromRectangle(ElemBounds).WorkingArea.Right)
                {
                    return ElemBounds.MiddleLeft - new Point(Tooltip.ClientSize.Width, Tooltip.ClientSize.Height / 2);
                }

                return ElemBounds.MiddleRight - new Point(0, Tooltip.ClientSize.Height / 2);
            }

            /// <summary>
            /// Hide runs after ElemBounds is stored, closing the old window and stopping a pending
            /// timer. The new window stays parked until the timer fires and positions it from
            /// ElemBounds.
            /// </summary>
            public void Show(ITooltipVisualizer visualizer, Rectangle elemBounds)
            {
                ElemBounds = elemBounds;
                Hide();
                Tooltip = new(visualizer)
                {
                    Location = new Point(Screen.DisplayBounds.BottomRight)
                };
                Tooltip.Show();
                Tooltip.Visible = true;
                Timer.Start();
            }

            public void Hide()
            {
                if (Timer.Started)
                {
                    Timer.Stop();
                }

                if (Tooltip == null)
                {
                    return;
                }

                Tooltip.Close();
                Tooltip = null;
            }

            /// <summary>
            /// A non-focusable window without chrome, at least 300 by 20, whose content is built
            /// once from the visualizer in the constructor.
            /// </summary>
            public sealed class AttributeTooltip : Form
            {
                public static Size TooltipMinimumSize { get; } = new Size(300, 20);

                public AttributeTooltip(ITooltipVisualizer visualizer)
                {
                    Topmost = true;
                    Resizable = false;
                    Maximizable = false;
                    Minimizable = false;
                    ShowInTaskbar = false;
                    MovableByWindowBackground = false;
                    CanFocus = false;
                    Padding = 3;
                    WindowStyle = WindowStyle.None;
                    BackgroundColor = SystemColors.ControlBackground;
                    MinimumSize = TooltipMinimumSize;
                    Content = BuildTooltip(visualizer);
                }

                private Control BuildTooltip(ITooltipVisualizer visualizer)
                {
                    var layout = new DynamicRow();
                    layout.Add(new ImageView { Image = (Image)visualizer.RenderPreviewImage() });
                    layout.Add(CollectAdditionalInformations(visualizer));
                    return new DynamicLayout(layout);
                }

                /// <summary>
                /// Stacks a name row (type icon plus bold, unwrapped name) above one row per entry
                /// in AdditionalInformations, each with 4 pixels of space above it.
                /// </summary>
                private Control CollectAdditionalInformations(ITooltipVisualizer visualizer)
                {
                    var nameLayout = new DynamicRow();
                    nameLayout.Add(new ImageView { Image = (Image)visualizer.TypeIcon });
                    nameLayout.Add(new Label { Text = visualizer.Name, Font = SystemFonts.Bold(), Wrap = WrapMode.None, TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center });
                    var layout = new DynamicLayout { Padding = new Padding(5, 0) };
                    layout.AddColumn(new DynamicLayout(nameLayout) { Spacing = new Size(3, 0) });
                    foreach (var additionalInformation in visualizer.AdditionalInformations)
                    {
                        var row = new DynamicLayout { Spacing = new Size(3, 0), Padding = new Padding(0, 4, 0, 0) };
                        row.Rows.Add(CollectAdditionInformationRow(additionalInformation));
                        layout.AddColumn(row);
                    }

                    return layout;
                }

                /// <summary>
                /// Places all of the entry's images first, then its text.
                /// </summary>
                private DynamicRow CollectAdditionInformationRow(TooltipInformation tooltipInformation)
                {
                    var layout = new DynamicRow();
                    foreach (Bitmap image in tooltipInformation.Images)
                    {
                        layout.Add(new ImageView { Image = (Image)image });
                    }
                    layout.Add(new Label { Text = tooltipInformation.Text, Font = SystemFonts.Default(), TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Center });
                    return layout;
                }
            }

        }
    }
}
