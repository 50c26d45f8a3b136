/*
 * Supplies tooltip content for a material: the material icon, its name and a preview drawn by
 * AttributeDrawer into a new 60 by 60 bitmap. It also gives two rows, the cover fill name and the
 * texture name, each with its own image.
 */
using System.Collections.Generic;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class MaterialTooltipVisualizer : GeneralVisualizer<Material>, ITooltipVisualizer
	{
		public Eto.Drawing.Bitmap TypeIcon
		{
			get { return Resources.EtoImages.Tooltips.Material; }
		}

		public string Name
		{
			get { return DataValue.Name; }
		}

		public IEnumerable<TooltipInformation> AdditionalInformations
		{
			get
			{
				return new[]
				{
					new TooltipInformation { Images = new[] { Resources.EtoImages.Tooltips.Information_Fill }, Text = CoverFillName },
					new TooltipInformation { Images = new[] { Resources.EtoImages.Tooltips.Information_Texture }, Text = TextureName }
				};
			}
		}

		private string CoverFillName
		{
			get
			{
				// A missing fill reference and a reference that resolves to null both fall back to
				// the localized missing text.
				var fill = DataValue.FillPattern?.Get;
				return fill != null
						   ? fill.Name
						   : Resources.Resources.AC_Model_Visualization_Missing;
			}
		}

		private string TextureName
		{
			get
			{
				// Passed through as it is, with no fallback text.
				return DataValue.TextureName;
			}
		}

		public MaterialTooltipVisualizer(Material attribute) : base(attribute)
		{ }

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			Eto.Drawing.Size imageSize = new Eto.Drawing.Size(60, 60);
			Eto.Drawing.Bitmap bitmap = new Eto.Drawing.Bitmap(imageSize, Eto.Drawing.PixelFormat.Format32bppRgba);

			using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(bitmap))
			{
				AttributeDrawer.Draw(DataValue, graphics, new Eto.Drawing.RectangleF(Eto.Drawing.PointF.Empty, imageSize));
			}

			return bitmap;
		}
	}
}
