/*
 * Draws and handles clicks for the Favorite input parameter on the Grasshopper canvas. A click
 * sends a GetFavorites command for the current settings type, or for wall settings if nothing is
 * chosen yet, with ShowSelector as the callback. ShowSelector receives the type and its favorites
 * and opens a non-modal ACFavoriteSelector on the UI thread with the current favorite preselected.
 * On OK, SelectorOnClosed stores the selected settings on the owner and expires the solution;
 * HandleValueChanged runs after every close. Rendering shows an icon or the nickname on the left,
 * and on the right a text capsule with the favorite's name whose width follows that name.
 */
using PelbeRen.ArchiCADSettings;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace PelbeRen
{
    public class ArchiCADFavoriteSettingsAttribute : AC_InputAttributes<ArchiCADFavoriteSettingsParameter>
    {
        public ArchiCADFavoriteSettingsAttribute(ArchiCADFavoriteSettingsParameter owner) : base(owner)
        {
            // Computes bounds at construction so the first render has a size to draw.
            PerformLayout();
        }

        private void SelectorOnClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACFavoriteSelector)sender;
            // Removes the handler so the same dialog cannot call back a second time.
            selector.Closed -= SelectorOnClosed;
            if (selector.DialogResult == DialogResult.OK)
            {
                // The owner's Settings becomes the selector's result, which the parameter turns
                // into output data on its next solve.
                Owner.Settings = selector.Selected;
                Owner.ExpireSolution(true);
            }

            // Called on both OK and cancel.
            HandleValueChanged();
        }

        private void ShowSelector(GrassHopperConnection.SettingsTypeManaged type, List<GrassHopperConnection.SettingsFavoriteManaged> favorites)
        {
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                // Favorites can arrive on another thread; the call is re-posted to the canvas
                // thread and this invocation ends.
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker)(() => ShowSelector(type, favorites)));
                return;
            }
         
            // Preselects the current favorite only when both Settings and its Favorite exist;
            // otherwise it passes null.
            ACFavoriteSelector selector = new ACFavoriteSelector(type, favorites, Owner.Settings == null || Owner.Settings.Favorite == null ? null : Owner.Settings.Favorite);

            selector.Closed += SelectorOnClosed;
            selector.Show();
        }

        protected override void Layout()
        {
            CalculateLengths();

            // Total width is the name part plus the value part computed in CalculateLengths, at a
            // fixed height of 22 px, then snapped to whole pixels.
            Bounds = new RectangleF(Pivot.X, Pivot.Y, mNameLength + mValueLength, 22);
            Bounds = GH_Convert.ToRectangle(Bounds);
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects)
                return;

            GH_Viewport viewport = canvas.Viewport;
            RectangleF bounds = Bounds;
            RectangleF rectangle = bounds;
            // A copy is tested so Bounds is unaffected; the 10 px margin still draws objects near
            // the viewport edge.
            bool visible = viewport.IsVisible(ref rectangle, 10f);
            Bounds = bounds;
            if (!visible)
                return;

            // Mirrored corner radii so the name and value capsules round opposite ends.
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

            // Icon mode pairs with the fixed 30 px name width in CalculateLengths; otherwise the
            // nickname is drawn as text.
            if (CentralSettings.CanvasObjectIcons)
            {
                var capsule = GH_Capsule.CreateCapsule(NameBounds, GH_Palette.Normal, left, 5);
                capsule.Render(graphics, Selected, Owner.Locked, true);
                capsule.RenderEngine.RenderIcon(graphics, Resources.Resources.Input_Param_Favorites_Icon, 0, 0);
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
            // A single space gives the text capsule something to render when no settings are set.
            var value = " ";

            if (Owner.Settings != null)
            {
                value = Owner.Settings.Favorite.Name;
            }

            // The value capsule shows the favorite name and carries the output grip, so wires
            // attach to this side.
            GH_Capsule valueCapsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, value, right, 5);
            valueCapsule.AddOutputGrip(OutputGrip);
            valueCapsule.Text = value;
            valueCapsule.RenderEngine.RenderGrips(graphics);
            valueCapsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            valueCapsule.RenderEngine.RenderHighlight(graphics);
            valueCapsule.RenderEngine.RenderOutlines(graphics, cvZoom, GH_Skin.palette_hidden_standard);
            // Text goes on last so it sits on top of the white background and outlines.
            valueCapsule.RenderEngine.RenderText(graphics, Color.Black);
            valueCapsule.Dispose();
            #endregion
        }

        protected override void CalculateLengths()
        {
            mNameLength = CentralSettings.CanvasObjectIcons ? 30 : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10;
            string value = Owner.Settings == null ? string.Empty : Owner.Settings.Favorite.Name;
            // For example, a 25 px name gives 35 px.
            float valueLength = GH_FontServer.StringWidth(value, GH_FontServer.Standard) + 10; // 10 px padding in both directions
            // With the 40 px floor, the 35 px example becomes 40, while an 80 px name gives 90.
            mValueLength = Math.Max(40, valueLength); // Minimum length is 40 px
        }

        protected override void HandleInputClick()
        {
            // Before any choice, wall favorites are requested; after a choice, the type of the
            // chosen settings is kept for later clicks.
            var args = new SettingFavoriteArgs() { Type = Owner.Settings == null ? GrassHopperConnection.SettingsTypeManaged.WallSettings : Owner.Settings.SettingsType, Callback = ShowSelector };
            // The favorites reach ShowSelector through the callback stored in the arguments.
            PelbeRenManager.Instance.ExecuteCommand(new PelbeRenCommand(PelbeRenCommandStr.GetFavorites, args));
        }
    }
}
