/*
 * Draws and drives the canvas widget of a parameter that holds a single favorite, shown as a name
 * capsule joined to a value capsule that carries the output grip. CalculateLengths sizes both
 * capsules from the current favorite, and Render paints them, using a warning palette while no
 * favorite is set. Clicking loads the favorites for the current favorite's element type, or for
 * objects when none is chosen yet. It then shows a selector and, unless cancelled, stores the pick
 * on the owner and expires its solution so it recomputes.
 */
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Linq;
using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Params;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Attributes
{
    public class AC_Favorite : AC_Attribute_Input<ArchiCAD.Params.AC_Favorite>
    {
        public override Bitmap Icon => ArchiCAD.Resources.ImageResources.Input_Param_Favorites_Icon;

        public AC_Favorite(ArchiCAD.Params.AC_Favorite owner) : base(owner)
        {
            PerformLayout();
        }

        protected override void CalculateLengths()
        {
            // With canvas icons on, the name part is a fixed 30 units wide; otherwise it is the
            // nickname's text width plus 10 units of padding.
            mNameLength = Grasshopper.CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
            // Without a favorite the value part stays at its 40-unit minimum; otherwise it is the
            // favorite name's width plus 10, but never below 40.
            mValueLength = Owner.Favorite != null ? Math.Max(40f, GH_FontServer.StringWidth(Owner.FavoriteName, GH_FontServer.Standard) + 10f) : 40f;
        }

        protected override async void OnClick()
        {
            // The favorite list is narrowed to the element type of the current favorite, so a
            // chosen favorite keeps later choices within its own type.
            var favorites = await AC_FavoriteManager.Instance.GetFavoritesAsync(Owner.Favorite != null ? Owner.Favorite.Value.GetACElemType() : AC_Elem_Type.Object);
            if (favorites != null)
            {
                AC_Favorite_Selector selector = new AC_Favorite_Selector(favorites, Owner.Favorite != null ? Owner.Favorite.Value : null);
                AC_Selector_Result result;
                // Any result other than Cancel is taken as a confirmed choice, and
                // selector.Selected is read only on that path.
                if ((result = await selector.ShowAsync()) != AC_Selector_Result.Cancel)
                {
                    Owner.Favorite = new ArchiCAD.Types.AC_Favorite(selector.Selected);
                    // Passing true expires the owner's downstream solution, so the graph
                    // recomputes with the new favorite.
                    Owner.ExpireSolution(true);
                }
            }
            // Because this method awaits first, the base click handling runs only after the lookup
            // and any dialog have finished, whether or not a choice was made.
            base.OnClick();
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Everything is drawn in the objects channel; other channels get nothing.
            if (channel != GH_CanvasChannel.Objects)
            {
                return;
            }
            GH_Viewport viewport = canvas.Viewport;
            RectangleF bounds = Bounds;
            // IsVisible receives a copy of the bounds by ref, so any change it makes to the
            // rectangle does not reach Bounds; off-screen widgets, allowing a 10-unit margin, are
            // skipped.
            RectangleF visibilityRectangle = bounds;
            bool flag = viewport.IsVisible(ref visibilityRectangle, 10f);
            Bounds = bounds;
            if (flag)
            {
                // Per-corner radii of 3 or 0; this array and the next round opposite corners, so
                // the name and value capsules meet along square edges.
                int[] array = new int[]
                {
                    3,
                    0,
                    0,
                    3
                };
                int[] array2 = new int[]
                {
                    0,
                    3,
                    3,
                    0
                };
                if (Grasshopper.CentralSettings.CanvasObjectIcons)
                {
                    GH_Capsule gh_Capsule = GH_Capsule.CreateCapsule(NameBounds, (Owner.Favorite != null) ? GH_Palette.Normal : GH_Palette.Warning, array, 5);
                    gh_Capsule.Render(graphics, Selected, Owner.Locked, true);
                    gh_Capsule.RenderEngine.RenderIcon(graphics, Icon, 0, 0);
                    gh_Capsule.Dispose();
                }
                else
                {
                    GH_Capsule gh_Capsule2 = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, (Owner.Favorite != null) ? GH_Palette.Normal : GH_Palette.Warning, Owner.NickName, array, 5);
                    gh_Capsule2.Render(graphics, Selected, Owner.Locked, true);
                    gh_Capsule2.Dispose();
                }

                // The value capsule always uses the normal palette and holds the output grip; it
                // is painted step by step with a white background and black text instead of the
                // palette's own look.
                GH_Capsule gh_Capsule3 = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, Owner.FavoriteName, array2, 5);
                gh_Capsule3.AddOutputGrip(OutputGrip);
                gh_Capsule3.RenderEngine.RenderGrips(graphics);
                gh_Capsule3.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
                gh_Capsule3.RenderEngine.RenderHighlight(graphics);
                gh_Capsule3.RenderEngine.RenderOutlines(graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard);
                gh_Capsule3.RenderEngine.RenderText(graphics, Color.Black);
                // Each capsule is disposed right after drawing, since a new one is built on every
                // render.
                gh_Capsule3.Dispose();
            }
        }
    }
}
