/*
 * Draws and drives the canvas widget of a parameter that holds one navigator item, shown as a name
 * capsule joined to a value capsule that carries the output grip. CalculateLengths sizes the
 * capsules, and Render paints them, switching to a warning palette while no item is set. Clicking
 * fetches all navigator items and shows a selector with the current item preselected. Unless the
 * selector is cancelled, the pick is stored on the owner and its solution is expired so that
 * downstream components recompute.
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
    public sealed class AC_NavigatorItem : AC_Attribute_Input<ArchiCAD.Params.AC_NavigatorItem>
    {
        public override Bitmap Icon => ArchiCAD.Resources.ImageResources.Input_Param_Viewpoint_Icon;

        public AC_NavigatorItem(ArchiCAD.Params.AC_NavigatorItem owner) : base(owner)
        {
            PerformLayout();
        }

        protected override void CalculateLengths()
        {
            // Name width is a fixed 30 with canvas icons on; otherwise it is the nickname width
            // plus 10.
            mNameLength = Grasshopper.CentralSettings.CanvasObjectIcons ? 30f : GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10f;
            // When no item is set, mValueLength is left as it already was rather than reset to a
            // default.
            if (Owner.NavigatorItem != null)
            {
                // The width is measured from the item's ToString(), while Render draws
                // NavigatorItemName, so the two texts must match for the capsule to fit.
                mValueLength = Math.Max(40f, GH_FontServer.StringWidth(Owner.NavigatorItem.ToString(), GH_FontServer.Standard) + 10f);
            }
        }

        protected override async void OnClick()
        {
            var navigatorItems = await AC_NavigatorItemManager.Instance.GetNavigatorItemsAsync();
            // A null or empty list opens no dialog; the base click handling still runs afterwards.
            if (navigatorItems != null && navigatorItems.Count > 0)
            {
                AC_NavigatorItem_Selector selector = new AC_NavigatorItem_Selector(navigatorItems, Owner.NavigatorItem != null ? Owner.NavigatorItem.Value : null);
                // Every result except Cancel counts as a confirmed choice, so selector.Selected is
                // read only when the user accepts.
                if (await selector.ShowAsync() != AC_Selector_Result.Cancel)
                {
                    Owner.NavigatorItem = new ArchiCAD.Types.AC_NavigatorItem(selector.Selected);
                    Owner.ExpireSolution(true);
                }
            }
            base.OnClick();
        }

        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel != GH_CanvasChannel.Objects)
            {
                return;
            }
            GH_Viewport viewport = canvas.Viewport;
            RectangleF bounds = Bounds;
            RectangleF visibilityRectangle = bounds;
            // Skips drawing when the widget lies fully off-screen beyond a 10-unit margin; a copy
            // is passed so Bounds itself is kept.
            bool flag = viewport.IsVisible(ref visibilityRectangle, 10f);
            Bounds = bounds;
            if (flag)
            {
                // Corner radii: the name capsule rounds the corners that the value capsule keeps
                // square, so together they form one shape.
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
                    GH_Capsule gh_Capsule = GH_Capsule.CreateCapsule(NameBounds, (Owner.NavigatorItem != null) ? GH_Palette.Normal : GH_Palette.Warning, array, 5);
                    gh_Capsule.Render(graphics, Selected, Owner.Locked, true);
                    gh_Capsule.RenderEngine.RenderIcon(graphics, Icon, 0, 0);
                    gh_Capsule.Dispose();
                }
                else
                {
                    GH_Capsule gh_Capsule2 = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, (Owner.NavigatorItem != null) ? GH_Palette.Normal : GH_Palette.Warning, Owner.NickName, array, 5);
                    gh_Capsule2.Render(graphics, Selected, Owner.Locked, true);
                    gh_Capsule2.Dispose();
                }

                // The value capsule holds the output grip and is painted in separate passes:
                // grips, white background, highlight, outline, black text.
                GH_Capsule gh_Capsule3 = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, Owner.NavigatorItemName, array2, 5);
                gh_Capsule3.AddOutputGrip(OutputGrip);
                gh_Capsule3.RenderEngine.RenderGrips(graphics);
                gh_Capsule3.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
                gh_Capsule3.RenderEngine.RenderHighlight(graphics);
                gh_Capsule3.RenderEngine.RenderOutlines(graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard);
                gh_Capsule3.RenderEngine.RenderText(graphics, Color.Black);
                gh_Capsule3.Dispose();
            }
        }
    }
}
