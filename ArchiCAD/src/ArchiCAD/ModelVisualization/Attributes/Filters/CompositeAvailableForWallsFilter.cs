/*
 * Keeps only composites usable for walls and hides null; its fixed Id is its key within a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class CompositeAvailableForWallsFilter : IFilter<Model.Attributes.Composite>
	{
		public Guid Id
		{
			get { return new Guid("{1C9B9FE7-B05C-4A68-A058-D27764F6EF27}"); }
		}

		public bool IsVisible(Model.Attributes.Composite composite)
		{
			return composite?.IsWall ?? false;
		}
	}
}
