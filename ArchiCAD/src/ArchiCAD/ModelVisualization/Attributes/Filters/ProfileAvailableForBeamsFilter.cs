/*
 * Keeps only profiles usable for beams and hides null; its fixed Id keys it inside a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class ProfileAvailableForBeamsFilter : IFilter<Model.Attributes.Profile>
	{
		public Guid Id
		{
			get { return new Guid("{263E66FB-046B-4F4E-8217-584EE0D46BF9}"); }
		}

		public bool IsVisible(Model.Attributes.Profile profile)
		{
			return profile?.IsBeam ?? false;
		}
	}
}
