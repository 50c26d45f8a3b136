/*
 * Supplies tooltip content for a zone category: the zone category icon, its name and no
 * information rows. RenderPreviewImage throws NotSupportedException, so callers must not request a
 * preview for this type.
 */
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.ModelVisualization.Attributes
{
	public sealed class ZoneCategoryTooltipVisualizer : GeneralVisualizer<ZoneCategory>, ITooltipVisualizer
	{
		public Eto.Drawing.Bitmap TypeIcon
		{
			get { return Resources.EtoImages.Tooltips.ZoneCategory; }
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

		public ZoneCategoryTooltipVisualizer(ZoneCategory attribute) : base(attribute)
		{ }

		public Eto.Drawing.Bitmap RenderPreviewImage()
		{
			throw new System.NotSupportedException();
		}
	}
}
