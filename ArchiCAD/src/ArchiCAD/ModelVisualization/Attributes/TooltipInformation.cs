/*
 * One tooltip row: optional text plus images, which default to an empty sequence rather than null.
 */
using System.Collections.Generic;
using System.Linq;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class TooltipInformation
	{
		public string Text { get; set; }
		public IEnumerable<Eto.Drawing.Bitmap> Images { get; set; } = Enumerable.Empty<Eto.Drawing.Bitmap>();
	}
}
