/*
 * Adapts Grasshopper's font server to IFontProvider, falling back to the standard Grasshopper font
 * whenever a caller passes no font.
 */
using System;

using Grasshopper.Kernel;

using System.Drawing;

namespace ArchiCAD.Environment
{
    public class GH_FontProvider : IFontProvider
    {
        public Font StandardFont
        {
            get
            {
                return GH_FontServer.Standard;
            }
        }

        public int StringWidth(string text, Font font = null)
        {
            // A null font, including the default argument, is swapped for the standard one before
            // measuring.
            if (font == null)
                font = StandardFont;

            return GH_FontServer.StringWidth(text, font);
        }

        public SizeF MeasureString(string text, Font font = null)
        {
            if (font == null)
                font = StandardFont;

            return GH_FontServer.MeasureString(text, font);
        }
    }
}
