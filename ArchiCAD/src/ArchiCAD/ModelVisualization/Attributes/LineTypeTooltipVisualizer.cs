/*
 * Supplies tooltip content for a line type: no type icon, its name and no information rows. The
 * preview is drawn by AttributeDrawer into a new 150 by 23 bitmap.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class LineTypeTooltipVisualizer : GeneralVisualizer<LineType>, ITooltipVisualizer
	{
		public Eto.Drawing.Bitmap TypeIcon
		{
			get { return null; }
		}
		
		public string Name
		{
			get { return DataValue.Name; }
		}

		public IEnumerable<TooltipInformation> AdditionalInformations
		{
			get
			{
				return Enumerable.Empty<TooltipInformation>();
			}
		}

		public LineTypeTooltipVisualizer(LineType attribute) : base(attribute)
		{ }

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			Eto.Drawing.Size imageSize = new Eto.Drawing.Size(150, 23);
			Eto.Drawing.Bitmap bitmap = new Eto.Drawing.Bitmap(imageSize, Eto.Drawing.PixelFormat.Format32bppRgba);

			// The Graphics is disposed before the bitmap is returned, and each call returns a new
			// bitmap.
			using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(bitmap))
			{
				AttributeDrawer.Draw(DataValue, graphics, new Eto.Drawing.RectangleF(Eto.Drawing.PointF.Empty, imageSize));
			}

			return bitmap;
		}
	}
}
