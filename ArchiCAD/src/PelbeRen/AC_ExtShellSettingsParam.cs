using System;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System.Drawing;

namespace PelbeRen
{
	/// <summary>
	/// Default definition of an ArchiCAD Extruded Shell Settings Param_Goo
	/// for ArchiCAD Extruded Shell Settings.
	/// This class will be instantiated on demand by the component loader.
	/// </summary>
	/// 
	public sealed class AC_ExtShellSettingsParam : AC_SettingsParam<AC_ExtShellSettings>
	{
		/// <summary>
		/// Instantiate a new instance of the AC_ExtShellSettingsParam class.
		/// Assign a globally unique Guid
		/// and ExposureLevel.Hidden here, because this is the default Param
		/// for a ArchiCAD Extruded Shell Setting.
		/// </summary>
		public AC_ExtShellSettingsParam() : base(
			Resources.Resources.AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings, 
			Resources.Resources.AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_ExtrudedShellSettings,
			Resources.Resources.AC_ExtShellSettingsParam_AC_ExtShellSettingsParam_Contains_a_collection_of_ARCHICAD_Extruded_Shell_settings_, 
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Setting_Params)
		{			
		}

		#region Properties
		///<summary>
		///Gets the unique ID for this Param.
		///</summary>
		public override Guid ComponentGuid => new Guid("{5CC0AF80-3FFD-47F4-AD8B-344947FAC29C}");

		/// <summary>
		/// Overrides the general settings icon from the base class with the shell icon.
		/// </summary>
		protected override Bitmap Icon => Resources.Resources.Param_Settings_Shell;		
		#endregion

		/// <summary>
		/// Supplies a real empty instance in place of the null the base class returns.
		/// </summary>
		protected override AC_ExtShellSettings InstantiateT()
		{
			// The Guid above must stay fixed, since saved files refer to the parameter by it.
			return new AC_ExtShellSettings();
		}
	}
}
