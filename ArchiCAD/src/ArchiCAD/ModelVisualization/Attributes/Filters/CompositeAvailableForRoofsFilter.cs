/*
 * Keeps only composites usable for roofs and hides null; its fixed Id is its key within a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class CompositeAvailableForRoofsFilter : IFilter<Model.Attributes.Composite>
	{
		public Guid Id
		{
			get { return new Guid("{1358D7D1-4D50-47AE-ACC6-66249C79887F}"); }
		}

		public bool IsVisible(Model.Attributes.Composite composite)
		{
			return composite?.IsRoof ?? false;
		}
	}
}
