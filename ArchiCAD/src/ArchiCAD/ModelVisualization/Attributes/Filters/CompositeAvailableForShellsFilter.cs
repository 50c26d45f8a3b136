/*
 * Keeps only composites usable for shells and hides null; its fixed Id is its key within a
 * compound filter.
 */
using System;

namespace ArchiCAD.ModelVisualization.Attributes.Filters
{
	public class CompositeAvailableForShellsFilter : IFilter<Model.Attributes.Composite>
	{
		public Guid Id
		{
			get { return new Guid("{3D849684-59E0-48B9-AE8A-2C232F8E35E6}"); }
		}

		public bool IsVisible(Model.Attributes.Composite composite)
		{
			return composite?.IsShell ?? false;
		}
	}
}
