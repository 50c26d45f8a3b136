// Stand-in for the Grasshopper host's canvas viewport: the canvas client area in canvas units, no pan.
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.GUI.Canvas
{
	public class GH_Viewport
	{
		private readonly Control mOwner;

		internal GH_Viewport(Control owner)
		{
			mOwner = owner;
		}

		public float Zoom { get; } = 1f;

		public bool IsVisible(ref RectangleF rec, float padding)
		{
			RectangleF padded = RectangleF.Inflate(rec, padding, padding);
			return padded.IntersectsWith(new RectangleF(0, 0, mOwner.Width / Zoom, mOwner.Height / Zoom));
		}
	}
}
