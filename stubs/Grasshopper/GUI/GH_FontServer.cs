// Stand-in for the Grasshopper host's font server: the standard canvas font and text measuring.
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.Kernel
{
	public static class GH_FontServer
	{
		public static Font Standard { get; } = SystemFonts.DefaultFont;

		public static int StringWidth(string text, Font font)
		{
			return TextRenderer.MeasureText(text, font).Width;
		}

		public static SizeF MeasureString(string text, Font font)
		{
			using (var bitmap = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				return graphics.MeasureString(text, font);
			}
		}
	}
}
