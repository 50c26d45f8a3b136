/*
 * Canvas attributes for the layer selector parameter. A name or icon block sits on the left, and a
 * value block on the right shows the chosen layer with visibility and lock icons and carries the
 * output grip. A completed click calls HandleInputClick, which asks the shared attribute manager
 * for all layer attributes. Its callback, ShowSelector, opens a non-modal selector on the canvas
 * thread, and SelectorOnClosed stores the choice, recomputes the solution and returns the click
 * state to Changeable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
    public class AC_LayerAttribute : AC_InputAttributes<AC_LayerParam>
    {
        public AC_LayerAttribute(AC_LayerParam owner) : base(owner)
        {
            // Computes Bounds right away from the current name and value widths.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACLayerSelector)sender;
            // Each selector is opened only once, so the handler is detached as soon as it closes.
            selector.Closed -= SelectorOnClosed;
            // Cancelling leaves the current layer and the solution untouched, but the click state
            // is still reset below.
            if(selector.DialogResult == DialogResult.OK)
            {
                Owner.ACAttribute = new AC_Layer(selector.Selected);
                Owner.ExpireSolution(true);
            }
            HandleValueChanged();
        }

        private void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // When called off the canvas thread, the method re-posts itself there and returns,
            // because the selector form must be created on the UI thread.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker)(() => ShowSelector(attributes)));
                return;
            }
            // The current layer is handed to the selector, or null when none is set.
            ACLayerSelector selector = new ACLayerSelector(attributes, Owner.ACAttribute == null ? null : Owner.ACAttribute.Value);
            selector.Closed += SelectorOnClosed;
            // Show is non-modal, so the state stays Changing until the Closed handler runs.
            selector.Show();
        }

        protected override void Layout()
        {
            CalculateLengths();
            // The height is fixed at 22; a name of 30 and a value of 70 give a 100 by 22 rectangle
            // at Pivot, which the next line rounds to whole pixels.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22);
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects) return;
            var vp = canvas.Viewport;
            var bounds = Bounds;
            // Drawing is skipped when Bounds, padded by 10, lies outside the viewport.
            if (!vp.IsVisible(ref bounds, 10)) return;

            // The name block and the value block take complementary sets of corner radii.
            int[] radiuses = { 3, 0, 0, 3 };
            int[] radiuses2 = { 0, 3, 3, 0 };

            if (CentralSettings.CanvasObjectIcons)
            {
                GH_Capsule capsule1 = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Black, radiuses, 5);
                capsule1.Render(graphics, Selected, Owner.Locked, true);
                capsule1.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Layer_Icon, 0, 0);
                capsule1.Dispose();
            }
            else
            {
                GH_Capsule capsule2 = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Grey, Owner.NickName, radiuses, 5);
                capsule2.Render(graphics, Selected, Owner.Locked, true);
                capsule2.Dispose();
            }

            float zoom = canvas.Viewport.Zoom;
            // The text is a placeholder; the real label is set below, and only when a layer is
            // chosen.
            GH_Capsule capsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Black, "   ", radiuses2, 5);
            capsule.AddOutputGrip(OutputGrip);
            capsule.RenderEngine.RenderGrips(graphics);
            capsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            capsule.RenderEngine.RenderHighlight(graphics);
            capsule.RenderEngine.RenderOutlines(graphics, zoom, GH_Skin.palette_hidden_standard);

            if (Owner.ACAttribute != null)
            {
                if (Owner.ACAttribute.Value.IsHidden)
                {
                    // With a value width of 100, the visibility icon is offset by -20 and the lock
                    // icon by -40.
                    capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Layer_Hidden, (int)(-ValueBounds.Width / 2f + 30), 0);
                }
                else
                {
                    capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Layer_Visible, (int)(-ValueBounds.Width / 2f + 30), 0);
                } 

                if (Owner.ACAttribute.Value.IsLocked)
                {
                    capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Layer_Locked, (int)(-ValueBounds.Width / 2f + 10), 0);
                }
                else
                {
                    capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Layer_UnLocked, (int)(-ValueBounds.Width / 2f + 10), 0);
                }
                
                // The leading spaces push the name past the two icons drawn on its left.
                capsule.Text = "           " + Owner.ACAttribute.Value.Name;
                capsule.RenderEngine.RenderText(graphics, Color.Black);
            }
            capsule.Dispose();
        }

        protected override void CalculateLengths()
        {
            // Icon mode uses a fixed 30 for the name block; otherwise the width is the nickname
            // width plus 10.
            mNameLength = CentralSettings.CanvasObjectIcons
                ? 30
                : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10;
            // With no layer chosen, the value width keeps its previous value, which starts at 40.
            if (Owner.ACAttribute != null)
            {
                // A layer name 52 wide gives a value block of 48 + 52 = 100.
                float value = 48;
                value += GH_FontServer.StringWidth(Owner.ACAttribute.Value.Name, GH_FontServer.Standard);
                mValueLength = value;
            }
        }

        protected override void HandleInputClick()
        {
            // ShowSelector is passed as the callback that receives the list of layer attributes.
            ArchiCADAttributeManager.Instance.GetAttributes(new GetAttributesArgs() { Callback = ShowSelector, Type = AttributeType.Layer });
        }
    }
}
