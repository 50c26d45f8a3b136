/*
 * Keeps profiles usable for at least one of walls, beams or columns. Each check is null-guarded,
 * so a null profile is hidden.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class ProfileAvailabilityFilter : IFilter<Model.Attributes.Profile>
	{
		public Guid Id
		{
			get { return new Guid("{BB50027E-E36F-45C7-ADD5-E86345384CFE}"); }
		}

		public bool IsVisible(Model.Attributes.Profile profile)
		{
			return (profile?.IsWall == true) || (profile?.IsBeam == true) || (profile?.IsColumn == true);
		}
	}
}
