/*
 * Pairs the wall button icon with a factory that creates a new wall availability filter for
 * composites on each call.
 */
using Composite = ArchiCAD.Model.Attributes.Composite;
using EtoIcons = ArchiCAD.Resources.EtoImages;
using Filters = ArchiCAD.ModelVisualization.Attributes.Filters;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
	public class CompositeAvailableForWallsFilter : IFilter<Composite>
	{
		public Filters.IFilter<Composite> CreateFilter()
		{
			return new Filters.CompositeAvailableForWallsFilter();
		}

		public Eto.Drawing.Bitmap Icon { get; } = EtoIcons.ButtonIcons.Wall;
	}
}
