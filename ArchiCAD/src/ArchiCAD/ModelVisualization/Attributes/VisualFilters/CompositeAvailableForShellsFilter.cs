/*
 * Pairs the shell button icon with a factory that creates a new shell availability filter for
 * composites on each call.
 */
using Composite = ArchiCAD.Model.Attributes.Composite;
using EtoIcons = ArchiCAD.Resources.EtoImages;
using Filters = ArchiCAD.ModelVisualization.Attributes.Filters;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
	public class CompositeAvailableForShellsFilter : IFilter<Composite>
	{
		public Filters.IFilter<Composite> CreateFilter()
		{
			return new Filters.CompositeAvailableForShellsFilter();
		}

		public Eto.Drawing.Bitmap Icon { get; } = EtoIcons.ButtonIcons.Shell;
	}
}
