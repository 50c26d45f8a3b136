/*
 * Pairs the beam button icon with a factory that creates a new beam availability filter for
 * profiles on each call.
 */
using EtoIcons = ArchiCAD.Resources.EtoImages;
using Filters = ArchiCAD.ModelVisualization.Attributes.Filters;
using Profile = ArchiCAD.Model.Attributes.Profile;

namespace ArchiCAD.ModelVisualization.Attributes.VisualFilters
{
	public class ProfileAvailableForBeamsFilter : IFilter<Profile>
	{
		public Filters.IFilter<Profile> CreateFilter()
		{
			return new Filters.ProfileAvailableForBeamsFilter();
		}

		public Eto.Drawing.Bitmap Icon { get; } = EtoIcons.ButtonIcons.Beam;
	}
}
