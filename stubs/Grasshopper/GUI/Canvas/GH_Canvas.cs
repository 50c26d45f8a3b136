// Stand-in for the Grasshopper host's canvas: a control that shows one document and draws no objects.
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.Canvas
{
	public class GH_Canvas : Control
	{
		private GH_Document mDocument;

		public GH_Canvas()
		{
			Viewport = new GH_Viewport(this);
		}

		public static Size ThumbnailSize { get; } = new Size(200, 150);

		public GH_Viewport Viewport { get; }

		public GH_Document Document
		{
			get { return mDocument; }
			set
			{
				mDocument = value;
				Invalidate();
			}
		}

		public Bitmap CreatePreview(Size size)
		{
			var preview = new Bitmap(size.Width, size.Height);
			using (Graphics graphics = Graphics.FromImage(preview))
			{
				graphics.Clear(BackColor);
			}
			return preview;
		}
	}
}
