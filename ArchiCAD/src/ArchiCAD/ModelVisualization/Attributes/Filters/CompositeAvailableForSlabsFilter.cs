/*
 * Keeps only composites usable for slabs and hides null; its fixed Id is its key within a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class CompositeAvailableForSlabsFilter : IFilter<Model.Attributes.Composite>
	{
		public Guid Id
		{
			get { return new Guid("{2A9B265B-E3E8-4E71-8732-67E80E7BDA2A}"); }
		}

		public bool IsVisible(Model.Attributes.Composite composite)
		{
			return composite?.IsSlab ?? false;
		}
	}
}
