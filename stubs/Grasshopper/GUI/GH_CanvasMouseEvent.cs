// Stand-in for the Grasshopper host's canvas mouse event: where on the canvas and which button.
using System.Drawing;
using System.Windows.Forms;

namespace Grasshopper.GUI
{
	public class GH_CanvasMouseEvent
	{
		public PointF CanvasLocation { get; }
		public MouseButtons Button { get; }
	}
}
