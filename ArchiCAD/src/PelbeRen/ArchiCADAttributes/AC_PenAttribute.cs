/*
 * Draws and handles clicks for the pen input parameter on the Grasshopper canvas. The left capsule
 * shows an icon or the nickname, and the right capsule shows a preview icon of the current pen and
 * carries the output grip. Clicking asks ArchiCADAttributeManager for Pen attributes, with
 * ShowSelector as the callback. ShowSelector moves to the UI thread and opens a non-modal
 * ACPenSelector with the owner's current pen preselected. When the dialog closes with OK,
 * SelectorOnClosed stores a new AC_Pen on the owner and expires the solution, and it calls
 * HandleValueChanged whether or not the choice was confirmed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;

namespace PelbeRen.ArchiCADAttributes
{
    public class AC_PenAttribute : AC_InputAttributes<AC_PenParam>
    {
        public AC_PenAttribute(AC_PenParam owner) : base(owner)
        {
            // Laying out here gives Bounds real values before the first render.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, System.EventArgs eventArgs)
        {
            var selector = (ACPenSelector)sender;
            // Detaches the handler so one selector cannot trigger it again.
            selector.Closed -= SelectorOnClosed;
            if (selector.DialogResult == DialogResult.OK)
            {
                // A new wrapper replaces the owner's value instead of changing the existing one.
                Owner.ACAttribute = new AC_Pen(selector.Selected);
                Owner.ExpireSolution(true);
            }

            // Runs on both OK and cancel, so the base attributes are notified even when nothing
            // changed.
            HandleValueChanged();
        }

        private void ShowSelector(List<GrassHopperConnection.ElementAttributeManaged> attributes)
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                // Window creation must happen on the canvas UI thread, so the call re-queues
                // itself there and returns at once.
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker)(() => ShowSelector(attributes)));
                return;
            }
            
            // Preselects the owner's current pen, or nothing if none is set yet.
            ACPenSelector selector = new ACPenSelector(attributes, Owner.ACAttribute == null ? null : Owner.ACAttribute.Value);

            selector.Closed += SelectorOnClosed;
            selector.Show();
        }

        protected override void Layout()
        {
            CalculateLengths();

            // Width is name length plus value length, and height is fixed at 22 px; this class
            // computes only the name part, and mValueLength keeps whatever the base class set.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22);
            // Rounds to an integer rectangle so the capsules sit on whole pixels.
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Everything is drawn on the Objects channel only; other channels skip drawing
            // entirely.
            if (channel != GH_CanvasChannel.Objects)
                return;

            GH_Viewport viewport = canvas.Viewport;
            RectangleF bounds = Bounds;
            RectangleF rectangle = bounds;
            // IsVisible gets a copy by ref, so any change it makes cannot alter Bounds; the 10 px
            // margin counts objects just off-screen as visible.
            bool visible = viewport.IsVisible(ref rectangle, 10f);
            Bounds = bounds;
            if (!visible)
                return;

            // Per-corner radii for the name capsule; the right array mirrors it, so the two
            // capsules round opposite ends.
            int[] left = new int[]
                {
                    3,
                    0,
                    0,
                    3
                };
            int[] right = new int[]
                {
                    0,
                    3,
                    3,
                    0
                };

            #region Render CAPSULE Name

            // With icons enabled, the name capsule shows the pen icon at the 30 px width set in
            // CalculateLengths; otherwise it shows the nickname text.
            if (CentralSettings.CanvasObjectIcons)
            {
                var capsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, left, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Pen_Icon, 0, 0);
                capsule.Dispose();
            }
            else
            {
                var capsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Hidden, Owner.NickName, left, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.Dispose();
            }

            #endregion

            #region Render Value CAPSULE

            var cvZoom = canvas.Viewport.Zoom;

            Bitmap icon = null;
            if (Owner.ACAttribute != null)
            {
                // The preview is built from the current pen; without a pen the value capsule is
                // drawn with no icon.
                icon = Utility.Image.CreatePenIcon(Owner.ACAttribute.Value);
            }

            GH_Capsule valueCapsule = GH_Capsule.CreateCapsule(ValueBounds, GH_Palette.Normal, right, 5);
            // The output grip belongs to the value capsule, so outgoing wires attach to its side.
            valueCapsule.AddOutputGrip(OutputGrip);
            valueCapsule.RenderEngine.RenderGrips(graphics);
            valueCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            valueCapsule.RenderEngine.RenderHighlight(graphics);
            valueCapsule.RenderEngine.RenderOutlines(graphics, cvZoom, GH_Skin.palette_hidden_standard);
            if(icon != null)
                valueCapsule.RenderEngine.RenderIcon(graphics, icon, 0, 0); 
            valueCapsule.Dispose();
            #endregion
        }

        protected override void CalculateLengths()
        {
            // Without icons the width is text width plus 10, for example a 50 px nickname gives
            // 60.
            mNameLength = CentralSettings.CanvasObjectIcons ? 30 : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10;
        }

        protected override void HandleInputClick()
        {
            var args = new GetAttributesArgs
            {
                Callback = ShowSelector,
                Type = GrassHopperConnection.AttributeType.Pen
            };
            // The manager gets ShowSelector as its callback and Pen as the kind, so the selector
            // opens with the project's pen attributes.
            ArchiCADAttributeManager.Instance.GetAttributes(args);
        }
    }
}
