/*
 * Draws and handles a Grasshopper input parameter that holds a list of stories. Clicking it asks
 * the story manager for the stories, and the callback opens a selector pre-checked with the
 * current values. If the selector closes with OK, the parameter's list is replaced and the
 * solution expires. Layout sizes the box from the current value text, and Render draws a name
 * capsule and a value capsule. For one story the value shows that story; for several it shows a
 * list label with a distinct icon.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using GrassHopperConnection;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class StoryPlaneAttribute : AC_InputAttributes<StoryPlaneParameter>
    {
        public StoryPlaneAttribute(StoryPlaneParameter owner)
            : base(owner)
        {
            // Computes Bounds immediately so the attribute has a size before its first render.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            // type cast sender to form
            ACStorySelector selector = (ACStorySelector) sender;
            // Detaches the handler so the closed form does not keep a reference back to this
            // attribute.
            selector.Closed -= SelectorOnClosed;
            if(selector.DialogResult == DialogResult.OK)
            {
                // The list is replaced only on OK. Any other close leaves the stored stories
                // unchanged, but HandleValueChanged still runs.
                Owner.StoryPlane.Clear();
                foreach(var selection in selector.Selected)
                {
                    Owner.StoryPlane.Add(new StoryPlaneParameterType(selection));
                }
                Owner.ExpireSolution(true);
            }

            HandleValueChanged();
        }

        private void ShowSelector(List<NavigatorItemManaged> items)
        {
            // The callback can come back from the story manager's command path. The form must be
            // created on the canvas UI thread, so this call re-enters itself there through
            // BeginInvoke.
            if(Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() => ShowSelector(items)));
                return;
            }

            List<NavigatorItemManaged> selectedItems = new List<NavigatorItemManaged>();
            if (Owner.StoryPlane != null)
            {
                foreach (var item in Owner.StoryPlane)
                {
                    selectedItems.Add(item.Value);
                }
            }
            
            ACStorySelector selector = new ACStorySelector(items, selectedItems);
            selector.Closed += SelectorOnClosed;
            // Shown without blocking. The result is handled only in SelectorOnClosed.
            selector.Show();
        }

        protected override void Layout()
        {
            CalculateLengths();

            // Width is the name part plus the value part, and height is fixed at 22. The second
            // assignment rounds the rectangle to whole pixels through GH_Convert.ToRectangle.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22f);
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects)
            {
                return;
            }

            var viewport = canvas.Viewport;

            var bounds = Bounds;
            // Skips drawing when the bounds, widened by a margin of 10, are outside the visible
            // viewport.
            if (!viewport.IsVisible(ref bounds, 10f))
            {
                return;
            }

            // The name and value arrays set non-zero values in opposite positions, so each capsule
            // is shaped on the side away from the other.
            var nameCapsulePadding = new[]
            {
                3,
                0,
                0,
                3
            };

            var valueCapsulePadding = new[]
            {
                0,
                3,
                3,
                0
            };

            if (CentralSettings.CanvasObjectIcons)
            {
                var nameCapsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, nameCapsulePadding, 5);
                nameCapsule.Render(graphics, Selected, Owner.Locked, true);
                nameCapsule.RenderEngine.RenderIcon(graphics, PelbeRen.Resources.Resources.Input_Param_StoryPlane_Icon, 0, 0);
                nameCapsule.Dispose();
            }
            else
            {
                var nameCapsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, GH_Palette.White, Owner.NickName, nameCapsulePadding, 5);
                nameCapsule.Render(graphics, Selected, Owner.Locked, true);
                nameCapsule.Dispose();
            }

            var zoom = canvas.Viewport.Zoom;
            string valueParameterString = " ";
            if (Owner.StoryPlane != null)
            {
                if (Owner.StoryPlane.Count == 1)
                {
                    valueParameterString = Owner.StoryPlane[0].ToString();
                }
                else if (Owner.StoryPlane.Count > 1)
                {
                    valueParameterString = PelbeRen.Resources.Resources.StoryPlaneAttribute_Render_List_of_Stories;
                }
            }
            
            var valueCapsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, "  ", valueCapsulePadding, 5);
            valueCapsule.AddOutputGrip(OutputGrip);
            // Leading spaces push the text right to leave room for the icon drawn near the left
            // edge.
            var valueText = "     ";
            valueCapsule.Text = valueText + valueParameterString;
            valueCapsule.RenderEngine.RenderGrips(graphics);
            valueCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            valueCapsule.RenderEngine.RenderHighlight(graphics);
            valueCapsule.RenderEngine.RenderOutlines(graphics, zoom, GH_Skin.palette_hidden_standard);
            valueCapsule.RenderEngine.RenderText(graphics, Color.Black);

            if(Owner.StoryPlane.Count == 1)
            {
                // The icon offset is relative to the capsule centre. For a value width of 80,
                // (int)(-80/2 + 12) = -28, which puts the icon 12 units right of the left edge.
                valueCapsule.RenderEngine.RenderIcon(graphics, PelbeRen.Resources.Resources.Input_Param_StoryPlane_One, (int)(-ValueBounds.Width / 2f + 12f), 0);
            }
            else if(Owner.StoryPlane.Count > 1)
            {
                valueCapsule.RenderEngine.RenderIcon(graphics, PelbeRen.Resources.Resources.Input_Param_StoryPlane_More, (int)(-ValueBounds.Width / 2f + 12f), 0);
            }
            valueCapsule.Dispose();
        }

        protected override void CalculateLengths()
        {
            // With icons on, the name part is a fixed 30. Otherwise it is the nickname's text
            // width plus 10.
            mNameLength = CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
            string valueTextString = "";
            float valueTextWidth = 20f;
            if (Owner.StoryPlane != null)
            {
                if (Owner.StoryPlane.Count == 1)
                {
                    valueTextString = Owner.StoryPlane[0].ToString();
                }
                else if (Owner.StoryPlane.Count > 1)
                {
                    valueTextString = PelbeRen.Resources.Resources.StoryPlaneAttribute_Render_List_of_Stories;
                }
            }
            // Value width is 20 + text width + 10, with a floor of 40. A text width of 50 gives
            // 80, while an empty value gives 30 and is raised to 40.
            valueTextWidth += GH_FontServer.StringWidth(valueTextString, GH_FontServer.Standard) + 10f;
            mValueLength = Math.Max(40f, valueTextWidth);
        }

        protected override void HandleInputClick()
        {
            // ShowSelector is the callback. It runs at once when the stories are already cached,
            // or later through the command path.
            ArchiCADStoryManager.Instance.GetStories(new GetStoriesArgs { Callback = ShowSelector });
        }
    }
}
