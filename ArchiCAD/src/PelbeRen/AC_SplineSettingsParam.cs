/*
 * Declares the Grasshopper parameter that carries spline settings, with its names, category and
 * icon taken from resources.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;

using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
	public sealed class AC_SplineSettingsParam : AC_SettingsParam <AC_SplineSettings>
	{
		public AC_SplineSettingsParam () : base (
			PelbeRen.Resources.Resources.AC_SplineSettings_TypeDescription_Spline_Settings,
			PelbeRen.Resources.Resources.AC_SplineSettingsParam_AC_SplineSettingsParam_S,
			PelbeRen.Resources.Resources.AC_SplineSettingsParam_AC_SplineSettingsParam_Resulting_ARCHICAD_Spline_Settings_,
			PelbeRen.Resources.Resources.AC_ARCHICAD,
			PelbeRen.Resources.Resources.AC_Setting_Params)
		{
		}

		/// <summary>
		/// This fixed GUID identifies the parameter type to Grasshopper, so changing it would stop
		/// saved definitions from matching this parameter.
		/// </summary>
		public override Guid ComponentGuid {
			get { return new Guid ("{EE68BBBA-A623-43A7-8B40-5E7CBA18EC92}"); }
		}

		protected override Bitmap Icon { get { return Resources.Resources.Param_Settings_Spline; } }
	}
}
