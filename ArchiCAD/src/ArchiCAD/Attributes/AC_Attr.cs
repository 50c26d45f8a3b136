/*
 * Draws a parameter as two joined capsules: a name part showing an icon or the nickname, and a
 * value part showing the owner's preview text and icon with an output grip. CalculateLengths sizes
 * both parts from the owner's preview helpers, and Render paints them through NameBounds and
 * ValueBounds.
 */
using ArchiCAD.Params;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using System.Drawing;


namespace ArchiCAD.Attributes;


public abstract class AC_Attr<T>(T owner) : AC_Attribute_Input<T>(owner) where T : IAC_Param_Attr
{
    protected override void CalculateLengths( )
    {
        // In icon mode the name part is a fixed 30 px wide; in text mode it is the nickname width
        // plus 10 px of padding.
        mNameLength =
            Grasshopper.CentralSettings.CanvasObjectIcons ?
            30f :
            GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard) + 10;
        var l = Owner.CalculatePreviewLength( );
        var i = Owner.CreatePreviewIcon( );
        var il = i?.Width ?? 0;
        // Falls back to 40 px only when there is neither a preview length nor an icon; otherwise
        // it is the preview length plus 4, so 60 gives 64, and 0 with an icon gives 4.
        mValueLength = (l <= 0) && (il == 0) ? 40 : l + 4;
    }

    protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
    {
        // All drawing happens in the Wires channel, and every other channel is ignored.
        if( channel != GH_CanvasChannel.Wires )
            return;

        var viewport = canvas.Viewport;
        var b = Bounds;
        var v = viewport.IsVisible(ref b, 10f);
        if( !v )
            return;

        // The two corner-radius sets mirror each other so that the name capsule and the value
        // capsule meet along their shared edge.
        int[] mats = [3, 0, 0, 3];
        int[] mbts = [0, 3, 3, 0];

        if( Grasshopper.CentralSettings.CanvasObjectIcons )
        {
            // The Warning palette marks a parameter that holds no data.
            using var capsule = GH_Capsule.CreateCapsule(NameBounds, Owner.VolatileDataCount != 0 ? GH_Palette.Normal : GH_Palette.Warning, mats, 5);
            capsule.Render(graphics, Selected, Owner.Locked, true);
            capsule.RenderEngine.RenderIcon(graphics, Icon, 0, 0);
        }
        else
        {
            using var capsule = GH_Capsule.CreateTextCapsule(NameBounds, NameBounds, Owner.VolatileDataCount != 0 ? GH_Palette.Normal : GH_Palette.Warning, Owner.NickName, mats, 5);
            capsule.Render(graphics, Selected, Owner.Locked, true);
        }
        using (var capsule = GH_Capsule.CreateTextCapsule(ValueBounds, ValueBounds, GH_Palette.Normal, string.Empty, GH_FontServer.Standard, GH_Orientation.horizontal_center, mbts, 5))
        {
            capsule.AddOutputGrip(OutputGrip);
            capsule.RenderEngine.RenderGrips(graphics);
            capsule.RenderEngine.RenderBackground_Alternative(graphics, Color.White, false);
            capsule.RenderEngine.RenderHighlight(graphics);
            capsule.RenderEngine.RenderOutlines(graphics, canvas.Viewport.Zoom, GH_Skin.palette_hidden_standard);
            capsule.Text = Owner.CreatePreviewText( );
            capsule.RenderEngine.RenderText(graphics, Color.Black);
            var icon = Owner.CreatePreviewIcon( );
            if( icon is not null )
                capsule.RenderEngine.RenderIcon(graphics, icon, string.IsNullOrEmpty(capsule.Text) ? 0 : (int) (-ValueBounds.Width / 2f + (icon.Width / 2 + 3)), 0);
        };
    }
}
