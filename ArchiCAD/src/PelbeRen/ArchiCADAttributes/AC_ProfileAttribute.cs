/*
 * Draws and drives the canvas selector for a profile input parameter. A click requests Profile
 * attributes from ArchiCADAttributeManager, and ShowSelector opens ACProfileSelector on the canvas
 * thread. Its close handler stores the choice on the owner and recomputes. Render draws a name
 * capsule and a value capsule, the value one holding icons for the wall, column and beam flags
 * before the profile name. Widths come from CalculateLengths.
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
    public class AC_ProfileAttribute : AC_InputAttributes<AC_ProfileParam>
    {
        public AC_ProfileAttribute(AC_ProfileParam owner)
            : base(owner)
        {
            // Runs Layout at once so Bounds exist before the first render.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACProfileSelector)sender;
            // Unsubscribes so the handler runs once and the form keeps no reference to this
            // object.
            selector.Closed -= SelectorOnClosed;

            // Cancel leaves the owner's profile untouched. OK replaces it and expires the
            // solution.
            if (selector.DialogResult == DialogResult.OK)
            {
                Owner.ACAttribute = new AC_Profile(selector.Selected);
                Owner.ExpireSolution(true);
            }

            // Runs whether the dialog was accepted or not.
            HandleValueChanged();
        }

        private void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // The attribute list may arrive off the UI thread, so the call re-posts itself to the
            // canvas before creating the form.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(
                    (MethodInvoker)(() => ShowSelector(attributes)));
            }
            else
            {
                // Preselects the owner's current profile, or nothing if none is held.
                var selector = new ACProfileSelector(attributes, (Owner.ACAttribute == null) ? null : Owner.ACAttribute.Value);
                selector.Closed += SelectorOnClosed;
                selector.Show();
            }
        }

        protected override void Layout()
        {
            CalculateLengths();
            // Width is the name part plus the value part, and height is fixed at 22. The second
            // assignment rounds to whole pixels.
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
            // The rectangle is passed by ref as a copy, and Bounds is restored before off-screen
            // drawing is skipped.
            var hidden =  !viewport.IsVisible(ref visibleBounds, 10f);
            Bounds = bounds;
            if (hidden)
                return;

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

            // Icon mode draws the profile icon. Otherwise the nickname is drawn on a grey capsule.
            if (CentralSettings.CanvasObjectIcons)
            {
                var capsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, outer_shape, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Profile_Icon, 0, 0);
                capsule.Dispose();
            }
            else
            {
                var capsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.Grey, Owner.NickName, outer_shape, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.Dispose();
            }

            var num = canvas.Viewport.Zoom;
            // Starts with blank text, which is replaced only when a profile is held.
            var capsule2 = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, "  ", inner_shape, 5);
            capsule2.AddOutputGrip(OutputGrip);
            capsule2.RenderEngine.RenderGrips(graphics);
            capsule2.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            capsule2.RenderEngine.RenderHighlight(graphics);
            capsule2.RenderEngine.RenderOutlines(graphics, num, GH_Skin.palette_hidden_standard);


            if (Owner.ACAttribute != null)
            {

                // Counts the set flags among wall, column and beam. One to three flags put
                // successively longer runs of spaces before the name so the text clears the icons.
                var icount = 0;
                var precount = "";

                if (Owner.ACAttribute.Value.WallType)
                {
                    icount++;
                }

                if (Owner.ACAttribute.Value.ColumnType)
                {
                    icount++;
                }

                if (Owner.ACAttribute.Value.BeamType)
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
                capsule2.Text = precount + Owner.ACAttribute.Value.Name;

              

                capsule2.RenderEngine.RenderText(graphics, Color.Black);

                // Icons are drawn in the order wall, column, beam, each set flag taking the next
                // 20-unit slot. For example, with a 120-wide value area and only column and beam
                // set, column sits at offset -46 and beam at -26.
                var offset = 0;


                if (Owner.ACAttribute.Value.WallType)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Wall, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    offset = offset + 20;
                }

                if (Owner.ACAttribute.Value.ColumnType)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Column, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                    offset = offset + 20;
                }

                if (Owner.ACAttribute.Value.BeamType)
                {
                    capsule2.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Beam, (int)(-ValueBounds.Width / 2f + 14 + offset), 0);
                   
                }
                
                
                  
            }

            capsule2.Dispose();
        }

        protected override void CalculateLengths()
        {
            // The name part is 30 wide with icons on, otherwise the nickname width plus 10.
            mNameLength = CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
            if (Owner.ACAttribute != null)
            {
                // The value part is 4, plus 20 per set flag, plus the name width plus 18. For
                // example, wall and beam set with a name 50 wide give 4 + 40 + 50 + 18 = 112.
                var x = 4f;

                if (Owner.ACAttribute.Value.WallType)
                {
                    x = x + 20f;
                }

                if (Owner.ACAttribute.Value.ColumnType)
                {
                    x = x + 20f;
                }

                if (Owner.ACAttribute.Value.BeamType)
                {
                    x = x + 20f;
                }

                x = x + GH_FontServer.StringWidth(Owner.ACAttribute.Value.Name, GH_FontServer.Standard) + 18f;
                mValueLength = x;
            }
        }

        protected override void HandleInputClick()
        {
            // Asks for Profile attributes. ShowSelector runs only when the manager calls back with
            // the list.
            var args = new GetAttributesArgs
                       {
                           Callback = ShowSelector,
                           Type = AttributeType.Profile
                       };
            ArchiCADAttributeManager.Instance.GetAttributes(args);
        }
    }
}
