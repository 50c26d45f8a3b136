/*
 * Pairs the wall button icon with a factory that creates a new wall availability filter for
 * profiles on each call.
 */
using EtoIcons = ArchiCAD.Resources.EtoImages;
using Filters = ArchiCAD.ModelVisualization.Attributes.Filters;
using Profile = ArchiCAD.Model.Attributes.Profile;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
	public class ProfileAvailableForWallsFilter : IFilter<Profile>
	{
		public Filters.IFilter<Profile> CreateFilter()
		{
			return new Filters.ProfileAvailableForWallsFilter();
		}

		public Eto.Drawing.Bitmap Icon { get; } = EtoIcons.ButtonIcons.Wall;
	}
}
