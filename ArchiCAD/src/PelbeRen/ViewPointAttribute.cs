/*
 * Canvas attributes for a viewpoint input parameter, drawn as a two-part capsule. The left part
 * shows an icon or the nickname, and the right part shows the chosen viewpoint with an output
 * grip. Clicking the input asks ArchiCADViewpointManager for the viewpoints, and its callback
 * ShowSelector opens a non-modal ACViewPoints window on the canvas thread. When that window closes
 * with OK, the selection is stored on the owner and its solution is expired. CalculateLengths
 * feeds the widths used by Layout and Render.
 */
using System;
using Grasshopper.Kernel;
using System.Windows.Forms;
using PelbeRen.Resources;
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas.Interaction;
using Grasshopper;
using Grasshopper.Kernel.Attributes;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Types;
using System.Collections.Generic;
using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class ViewPointAttribute : AC_InputAttributes<ViewPointParameter>
    {
        public ViewPointAttribute(ViewPointParameter owner)
            : base(owner)
        {
            // Layout runs in the constructor so that Bounds and the sub-rectangles exist before
            // the first render.
            PerformLayout();
        }

        /// <summary>
        /// Unsubscribing stops a closed window from keeping a reference to this attribute.
        /// HandleValueChanged runs on both OK and cancel, but the owner's value and solution change
        /// only on OK.
        /// </summary>
        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            var viewSelector = (ACViewPoints)sender;
            viewSelector.Closed -= SelectorOnClosed;
            if (viewSelector.DialogResult == DialogResult.OK)
            {
                Owner.NavigatorItem = new ViewPointParameterType(viewSelector.Selected);
                Owner.ExpireSolution(true);
            }
            HandleValueChanged();
        }
        /// <summary>
        /// Used as the viewpoint callback, which may arrive on another thread, so it re-posts
        /// itself to the canvas thread before creating any UI.
        /// </summary>
        private void ShowSelector(List<NavigatorItemManaged> items)
        {
            if (Grasshopper.Instances.ActiveCanvas.InvokeRequired)
            {
                Grasshopper.Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() => { ShowSelector(items); }));
                return;
            }

            // The current viewpoint, or null when none is set, is passed in as the dialog's
            // starting selection.
            var viewSelector = new ACViewPoints(items, Owner.NavigatorItem == null ? null : Owner.NavigatorItem.Value);
            viewSelector.Closed += SelectorOnClosed;
            // Show() returns at once. The result is handled later in SelectorOnClosed, not here.
            viewSelector.Show();
        }

        protected override void Layout()
        {
            CalculateLengths();
            // Fixed height of 22, and width equal to the name part plus the value part. With icons
            // on and a short value the width is 30 + 40 = 70. The next line snaps the rectangle to
            // whole units.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22.0f);
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Everything is drawn in the Wires channel only, and other channels return at once.
            if (channel != GH_CanvasChannel.Wires)
                return;
            GH_Viewport viewport = canvas.Viewport;
            RectangleF bounds = Bounds;
            RectangleF rec = bounds;
            // IsVisible takes the rectangle by ref, so a copy is passed and Bounds is restored
            // afterwards. The 10-unit margin keeps objects drawn when they are just outside the
            // view.
            bool visible = viewport.IsVisible(ref rec, 10.0f);
            Bounds = bounds;
            if (!visible)
            {
                return;
            }

            // Per-corner radii for the two halves. Each corner has radius 3 in exactly one of the
            // two arrays, so the name part and the value part are rounded on opposite corners.
            int[] cornersName = new int[4]
      {
        3,
        0,
        0,
        3
      };
            int[] cornersValue = new int[4]
      {
        0,
        3,
        3,
        0
      };

            if (CentralSettings.CanvasObjectIcons)
            {
                GH_Capsule intParams = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, cornersName, 5);
                intParams.Render(graphics, Selected, Owner.Locked, true);
                intParams.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Viewpoint_Icon, 0, 0);
                intParams.Dispose();
            }
            else
            {
                var item = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.White, Owner.NickName, cornersName, 5);
                item.Render(graphics, Selected, Owner.Locked, true);
                item.Dispose();
            }
            float zoom = canvas.Viewport.Zoom;
            // A single space is used when no viewpoint is set, so the value capsule is not built
            // with empty text.
            var str = " ";
            if (Owner.NavigatorItem != null)
            {
                str = Owner.NavigatorItem.Value.UiId + Owner.NavigatorItem.Value.Name;
            }

            // The value capsule is drawn layer by layer: grips first, then a white background,
            // highlight, outline, and finally black text on top.
            GH_Capsule capsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, str, cornersValue, 5);
            capsule.AddOutputGrip(OutputGrip);
            capsule.Text = str;
            capsule.RenderEngine.RenderGrips(graphics);
            capsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            capsule.RenderEngine.RenderHighlight(graphics);
            capsule.RenderEngine.RenderOutlines(graphics, zoom, GH_Skin.palette_hidden_standard);
            capsule.RenderEngine.RenderText(graphics, Color.Black);
            capsule.Dispose();
        }

        protected override void CalculateLengths()
        {
            // The name part is a fixed 30 in icon mode; otherwise it is the nickname's text width
            // plus 10 padding.
            mNameLength = CentralSettings.CanvasObjectIcons ? 30.0f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10.0f;
            var fullString = Owner.NavigatorItem == null ? string.Empty : Owner.NavigatorItem.Value.UiId + Owner.NavigatorItem.Value.Name;
            float num = GH_FontServer.StringWidth(fullString, GH_FontServer.Standard) + 10.0f;
            // The value part is the text width plus 10, with a floor of 40. Text 25 wide gives 35,
            // raised to 40; text 100 wide gives 110.
            mValueLength = Math.Max(40.0f, num);
        }

        protected override void HandleInputClick()
        {
            // No selector appears until the viewpoint callback runs ShowSelector.
            ArchiCADViewpointManager.Instance.GetViewpoints(new GetViewpointsArgs() { Callback = ShowSelector });
        }
    }
}
