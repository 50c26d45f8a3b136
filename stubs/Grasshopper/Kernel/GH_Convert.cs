// Stand-in for the Grasshopper host: conversions between value types.
using System.Drawing;

namespace Grasshopper.Kernel
{
	public static class GH_Convert
	{
		/// <summary>
		/// The rectangle on whole pixels nearest to the given one.
		/// </summary>
		public static Rectangle ToRectangle(RectangleF rectangle)
		{
			return Rectangle.Round(rectangle);
		}
	}
}
