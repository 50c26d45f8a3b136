/*
 * Declares the Grasshopper parameter that carries AC_CwSchemeSettings values. It has a fixed GUID,
 * its own icon, and resource strings for name, nickname and description under the parameters
 * subcategory. AC_CwSchemeComponent uses it as its output.
 */
using PelbeRen.Resources;
using GH_IO.Serialization;
using Grasshopper.Kernel;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwSchemeSettingsParam : AC_SettingsParam<AC_CwSchemeSettings>
	{
		#region Overriden Properties

		public override System.Guid ComponentGuid => new System.Guid("{439333B0-0057-4C6E-8AD9-CEA17F872913}");

		protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Settings_CWScheme;
		#endregion

		#region Constructors

		public AC_CwSchemeSettingsParam() : base(
				Resources.Resources.AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings,
				Resources.Resources.AC_CwSchemeSettingsParam_AC_CwSchemeSettingsParam_S,
				Resources.Resources.AC_CwSchemeSettings_TypeDescription_CW_Scheme_Settings,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters) { }
		#endregion

		#region Methods

		/// <summary>
		/// Returns an empty goo whose Value is null, because that is what the parameterless
		/// AC_CwSchemeSettings constructor sets.
		/// </summary>
		protected override AC_CwSchemeSettings InstantiateT() =>
			new AC_CwSchemeSettings();
		#endregion
	}
}
