// Stand-in for the Grasshopper host: what the kernel knows of an object's canvas attributes.
using System.Drawing;

namespace Grasshopper.Kernel
{
	public interface IGH_Attributes
	{
		IGH_DocumentObject DocObject { get; }
		IGH_Attributes Parent { get; set; }
		IGH_Attributes GetTopLevel { get; }
		bool IsTopLevel { get; }
		PointF Pivot { get; set; }
		RectangleF Bounds { get; set; }
		bool Selected { get; set; }
		void PerformLayout();
	}
}
