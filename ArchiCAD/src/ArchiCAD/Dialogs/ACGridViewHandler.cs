/*
 * Mac implementation of the grid's row hit test: it shifts the mouse point down by the visible
 * area's scroll offset, then asks the native table which row lies there.
 */
using Eto.Mac;
using Eto.Mac.Forms.Controls;
using Eto.Mac.Forms;
using Eto.Forms;
using MonoMac.AppKit;
using MonoMac.CoreGraphics;

namespace ArchiCAD.Dialogs
{
    public class ACGridViewHandler : GridViewHandler, ACGridView.IHandler
    {
        public int GetRowAtPosition(MouseEventArgs args)
        {
            CGRect contentView = ((NSView)Control).EnclosingScrollView.DocumentVisibleRect;
            CGPoint pos = args.Location.ToNS();
            pos.Y += contentView.Top;
            int row = 0;
            if ((row = (int)Table.GetRow(pos)) >= 0)
                return row;
            return -1;
        }
    }
}
