/*
 * Pairs the column button icon with a factory that creates a new column availability filter for
 * profiles on each call.
 */
using EtoIcons = ArchiCAD.Resources.EtoImages;
using Filters = ArchiCAD.ModelVisualization.Attributes.Filters;
using Profile = ArchiCAD.Model.Attributes.Profile;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
	public class ProfileAvailableForColumnsFilter : IFilter<Profile>
	{
		public Filters.IFilter<Profile> CreateFilter()
		{
			return new Filters.ProfileAvailableForColumnsFilter();
		}

		public Eto.Drawing.Bitmap Icon { get; } = EtoIcons.ButtonIcons.Column;
	}
}
