/*
 * Keeps only profiles usable for columns and hides null; its fixed Id keys it inside a compound
 * filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class ProfileAvailableForColumnsFilter : IFilter<Model.Attributes.Profile>
	{
		public Guid Id
		{
			get { return new Guid("{6A4E8261-0DEF-41CE-B93F-25832462E2B7}"); }
		}

		public bool IsVisible(Model.Attributes.Profile profile)
		{
			return profile?.IsColumn ?? false;
		}
	}
}
