/*
 * Supplies a standard font and measures text; the font is optional on both measuring calls. Width
 * is returned as an int and full size as a SizeF.
 */
using System;
using System.Drawing;

namespace ArchiCAD.Environment
{
    public interface IFontProvider
    {
        Font StandardFont { get; }
        int StringWidth(string text, Font font = null);
        SizeF MeasureString(string text, Font font = null);
    }
}
