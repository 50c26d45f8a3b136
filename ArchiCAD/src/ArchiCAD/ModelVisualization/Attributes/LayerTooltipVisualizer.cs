/*
 * Supplies tooltip content for a layer: the layer icon, its name and no information rows. Previews
 * are not supported, so RenderPreviewImage throws and callers must not ask for one.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class LayerTooltipVisualizer : GeneralVisualizer<Layer>, ITooltipVisualizer
	{
		public Eto.Drawing.Bitmap TypeIcon
		{
			get { return Resources.EtoImages.Tooltips.Layer; }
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

		public LayerTooltipVisualizer(Layer attribute) : base(attribute)
		{ }

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			throw new System.NotSupportedException();
		}
	}
}
