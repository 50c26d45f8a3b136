/*
 * Supplies the tooltip content for a fill pattern attribute: a fixed fill icon, the attribute's
 * name, two information rows and a rendered preview. The rows carry localized texts chosen from
 * the pattern's sub type and appearance type, and the second row also shows a scale-type image.
 * The preview is drawn by AttributeDrawer into a new 60 by 60 bitmap.
 */
using System;
using System.Collections.Generic;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class FillPatternTooltipVisualizer : GeneralVisualizer<FillPattern>, ITooltipVisualizer
	{
		public Eto.Drawing.Bitmap TypeIcon
		{
			get { return Resources.EtoImages.Tooltips.Fill; }
		}

		public string Name
		{
			get { return DataValue.Name; }
		}

		public IEnumerable<TooltipInformation> AdditionalInformations
		{
			get
			{
				// A new array is built on each read, so the texts always follow the current state
				// of DataValue.
				return new[]
				       {
					       new TooltipInformation { Text = Type },
					       new TooltipInformation { Images = new[] { Resources.EtoImages.Tooltips.Information_ScaleType }, Text = Scale }
				       };
			}
		}

		private string Scale
		{
			get
			{
				switch (DataValue.AppearanceType)
				{
					case AppearanceType.ScaleWithPlan:
						return Resources.Resources.Tooltip_FillPattern_ScaleWithPlan;
					case AppearanceType.ScaleIndependent:
						return Resources.Resources.Tooltip_FillPattern_ScaleIndependent;
					default:
						// An appearance type without its own text gives an empty row text rather
						// than an error, and the sub type switch below behaves the same way.
						return string.Empty;
				}
			}
		}

		private string Type
		{
			get
			{
				switch (DataValue.SubType)
				{
					case FillSubType.Vector:
						return Resources.Resources.Tooltip_FillPattern_Vectorial;
					case FillSubType.Symbol:
						return Resources.Resources.Tooltip_FillPattern_Symbol;
					case FillSubType.Solid:
						return Resources.Resources.Tooltip_FillPattern_Solid;
					case FillSubType.Empty:
						return Resources.Resources.Tooltip_FillPattern_Empty;
					case FillSubType.LinearGradient:
						return Resources.Resources.Tooltip_FillPattern_LinearGradient;
					case FillSubType.RadialGradient:
						return Resources.Resources.Tooltip_FillPattern_RadialGradient;
					case FillSubType.Image:
						return Resources.Resources.Tooltip_FillPattern_Image;
					default:
						return string.Empty;
				}
			}
		}

		public FillPatternTooltipVisualizer(FillPattern attribute) : base(attribute)
		{ }

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			Eto.Drawing.Size imageSize = new Eto.Drawing.Size(60, 60);
			Eto.Drawing.Bitmap bitmap = new Eto.Drawing.Bitmap(imageSize, Eto.Drawing.PixelFormat.Format32bppRgba);

			using (Eto.Drawing.Graphics graphics = new Eto.Drawing.Graphics(bitmap))
			{
				// The target rectangle starts at the origin and covers the whole bitmap. The
				// Graphics is disposed before the bitmap is returned, and each call returns a new
				// bitmap.
				AttributeDrawer.Draw(DataValue, graphics, new Eto.Drawing.RectangleF(Eto.Drawing.PointF.Empty, imageSize));
			}

			return bitmap;
		}
	}
}
