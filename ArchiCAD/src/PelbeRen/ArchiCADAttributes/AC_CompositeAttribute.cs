/*
 * Draws and drives the on-canvas selector for a composite input parameter. A click asks
 * ArchiCADAttributeManager for composite attributes, with ShowSelector as the callback.
 * ShowSelector opens a non-modal ACCompositeSelector on the canvas thread, and its close handler
 * stores the chosen attribute on the owner and recomputes. Layout sizes a name part and a value
 * part through CalculateLengths. Render draws these as two capsules, the value one showing an icon
 * for each enabled use (wall, slab, roof, shell) followed by the name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.Resources;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
    public class AC_CompositeAttribute : AC_InputAttributes<AC_CompositeParam>
    {
        public AC_CompositeAttribute(AC_CompositeParam owner)
            : base(owner)
        {
            // Runs Layout at once so Bounds exist before the first render.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACCompositeSelector)sender;
            // Detaches itself so the closed form keeps no reference back to this object and cannot
            // call it again.
            selector.Closed -= SelectorOnClosed;

            // Only OK replaces the owner's attribute and expires the solution with a recompute.
            // Cancel keeps the previous attribute.
            if (selector.DialogResult == DialogResult.OK)
            {
                Owner.ACAttribute = new AC_Composite(selector.Selected);
                Owner.ExpireSolution(true);
            }

            // Runs on both OK and cancel.
            HandleValueChanged();
        }

        private void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // The manager may deliver the list on another thread. In that case the call re-posts
            // itself to the canvas thread, where the form must be created.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(
                    (MethodInvoker)(() => ShowSelector(attributes)));
            }
            else
            {
                // The owner's current attribute, or null, is passed as the initial selection.
                var selector = new ACCompositeSelector(attributes, (Owner.ACAttribute == null) ? null : Owner.ACAttribute.Value);
                selector.Closed += SelectorOnClosed;
                // Show is non-modal, so the result arrives later through SelectorOnClosed.
                selector.Show();
            }
        }

        protected override void Layout()
        {
            CalculateLengths();
            // Width is the name part plus the value part, and height is fixed at 22. The second
            // assignment rounds the rectangle to whole pixels.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22f);
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects)
                return;

            var viewport = canvas.Viewport;
            var bounds = Bounds;
            var visibleBounds = bounds;
            // IsVisible takes the rectangle by ref, so a copy is passed and Bounds is reassigned
            // from the saved value before off-screen drawing is skipped.
            var hidden =  !viewport.IsVisible(ref visibleBounds, 10f);
            Bounds = bounds;
            if (hidden)
                return;

            // Corner values for the name capsule and the value capsule. The two arrays mirror each
            // other.
            var outer_shape = new[]
            {
                3,
                0,
                0,
                3
            };

            var inner_shape = new[]
            {
                0,
                3,
                3,
                0
            };

            // In icon mode the name part shows the composite icon. Otherwise it shows the owner's
            // nickname on a grey capsule.
            if (CentralSettings.CanvasObjectIcons)
            {
                var capsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, outer_shape, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Composite_Icon, 0, 0);
                capsule.Dispose();
            }
            else
            {
                var capsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Grey, Owner.NickName, outer_shape, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.Dispose();
            }

            var num = canvas.Viewport.Zoom;
            // Created with blank text. Real text is set below only when an attribute is held, so
            // an empty parameter shows a white box with its output grip.
            var capsule2 = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, "  ", inner_shape, 5);
            capsule2.AddOutputGrip(OutputGrip);
            capsule2.RenderEngine.RenderGrips(graphics);
            capsule2.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            capsule2.RenderEngine.RenderHighlight(graphics);
            capsule2.RenderEngine.RenderOutlines(graphics, num, GH_Skin.palette_hidden_standard);


            if (Owner.ACAttribute != null)
            {
                
                // icount counts the enabled uses. The padding put before the name grows with each
                // added icon so the text stays clear of them, and zero icons leave no padding.
                var icount = 0;
                var precount = "";

                if (Owner.ACAttribute.Value.UseForWall)
                {
                    icount++;
                }
                
                if (Owner.ACAttribute.Value.UseForSlab)
                {
                    icount++;
                }

                if (Owner.ACAttribute.Value.UseForRoof)
                {
                    icount++;
                }
                if (Owner.ACAttribute.Value.UseForShell)
                {
                    icount++;
                }
                if (icount == 1)
                {
                    precount = "     ";
                }
                if (icount == 2)
                {
                    precount = "            ";
                }
                if (icount == 3)
                { 
                    precount = "                  ";
                }
                if (icount == 4)
                {
                    precount = "                         ";
                }
                capsule2.Text = precount + Owner.ACAttribute.Value.Name;

              

                capsule2.RenderEngine.RenderText(graphics, Color.Black);

                // Icons go left to right in the fixed order wall, slab, roof, shell, and each
                // enabled one takes the next 20-unit slot. For example, with a 100-wide value area
                // and only slab and shell enabled, slab is drawn at offset -36 and shell at -16.
                var offset = 0;


                if (Owner.ACAttribute.Value.UseForWall)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Wall, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    offset = offset + 20;
                }

                if (Owner.ACAttribute.Value.UseForSlab)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Slab, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    offset = offset + 20;
                }

                if (Owner.ACAttribute.Value.UseForRoof)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Roof, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    offset = offset + 20;
                }

                if (Owner.ACAttribute.Value.UseForShell)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Shell, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    
                }
  
            }

            // Disposed only after text and icons are drawn, because both use its render engine.
            capsule2.Dispose();
        }

        protected override void CalculateLengths()
        {
            // The name part is 30 wide in icon mode. Otherwise it is the nickname width plus 10.
            mNameLength = CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
            if (Owner.ACAttribute != null)
            {
                // The value part starts at 4, adds 20 per enabled use, then adds the name width
                // plus 10. For example, a wall-and-roof composite whose name measures 60 gets 4 +
                // 40 + 60 + 10 = 114.
                var x = 4f;

                if (Owner.ACAttribute.Value.UseForWall)
                {
                    x = x + 20f;
                }

                if (Owner.ACAttribute.Value.UseForSlab)
                {
                    x = x + 20f;
                }

                if (Owner.ACAttribute.Value.UseForRoof)
                {
                    x = x + 20f;
                }
                if (Owner.ACAttribute.Value.UseForShell)
                {
                    x = x + 20f;
                }

                
                x = x + GH_FontServer.StringWidth(Owner.ACAttribute.Value.Name, GH_FontServer.Standard) + 10f;
                mValueLength = x;
            }
        }

        protected override void HandleInputClick()
        {
            // Requests composite attributes. The selector opens only when the manager invokes
            // ShowSelector with the list.
            var args = new GetAttributesArgs
                       {
                           Callback = ShowSelector, 
                           Type = AttributeType.Composite
                       };
            ArchiCADAttributeManager.Instance.GetAttributes(args);
        }
    }
}
