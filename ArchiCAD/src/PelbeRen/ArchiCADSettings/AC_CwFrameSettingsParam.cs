/*
 * Declares the Grasshopper parameter that carries AC_CwFrameSettings values. It gives the
 * parameter a fixed component GUID, an icon, and resource-based name, nickname, description,
 * category and subcategory. InstantiateT supplies an empty goo instance to the generic base.
 */
using PelbeRen.Resources;
using GH_IO.Serialization;
using Grasshopper.Kernel;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwFrameSettingsParam : AC_SettingsParam<AC_CwFrameSettings>
	{
		#region Overriden Properties

		/// <summary>
		/// This GUID identifies the parameter type in saved Grasshopper files, so changing it
		/// breaks loading of existing definitions.
		/// </summary>
		public override System.Guid ComponentGuid => new System.Guid("{7FC5924C-EA74-44E6-8712-B62123B31645}");

		protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Settings_CWFrame;
		#endregion

		#region Constructors

		public AC_CwFrameSettingsParam() : base(
				Resources.Resources.AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings,
				Resources.Resources.AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_CWFrameSettings,
				Resources.Resources.AC_CwFrameSettingsParam_AC_CwFrameSettingsParam_Contains_a_collection_of_ARCHICAD_Curtain_Wall_Frame_Settings_,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Setting_Params)
		{
		}
		#endregion

		#region Methods

		protected override AC_CwFrameSettings InstantiateT() =>
			new AC_CwFrameSettings();
		#endregion
	}
}
