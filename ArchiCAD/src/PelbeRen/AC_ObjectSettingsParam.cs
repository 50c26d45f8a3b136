/*
 * Declares the Grasshopper parameter that carries AC_ObjectSettings values. It supplies the
 * display texts, category, fixed GUID and icon, and it creates an empty AC_ObjectSettings whenever
 * the base parameter class calls InstantiateT.
 */
using PelbeRen.Resources;
using PelbeRen.ArchiCADSettings;
using System.Drawing;
using System;

namespace PelbeRen
{
	public sealed class AC_ObjectSettingsParam : AC_SettingsParam<AC_ObjectSettings>
	{
		public AC_ObjectSettingsParam()
			: base(Resources.Resources.AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings,
				   Resources.Resources.AC_ObjectSettingsParam_AC_ObjectSettingsParam_ObjectSettings,
				   Resources.Resources.AC_ObjectSettingsParam_AC_ObjectSettingsParam_Contains_a_collection_of_ARCHICAD_Object,
				   Resources.Resources.AC_ARCHICAD,
				   Resources.Resources.AC_Setting_Params)
		{
		}


		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper identifies this parameter in saved documents by this GUID, so
				// changing it stops existing files from matching it.
				return new Guid("{0A0051E8-B434-48C8-95B6-25BAF829B616}");
			}
		}

		protected override Bitmap Icon
		{
			get
			{
				return Resources.Resources.Param_Settings_Object;
			}
		}

		protected override AC_ObjectSettings InstantiateT()
		{
			return new AC_ObjectSettings();
		}
	}
}
