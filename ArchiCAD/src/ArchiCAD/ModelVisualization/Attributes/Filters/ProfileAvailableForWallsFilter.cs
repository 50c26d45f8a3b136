/*
 * Keeps only profiles usable for walls and hides null; its fixed Id keys it inside a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class ProfileAvailableForWallsFilter : IFilter<Model.Attributes.Profile>
	{
		public Guid Id
		{
			get { return new Guid("{372687EE-F90E-4657-AF2E-1BBDA7C8F8DC}"); }
		}

		public bool IsVisible(Model.Attributes.Profile profile)
		{
			return profile?.IsWall ?? false;
		}
	}
}
