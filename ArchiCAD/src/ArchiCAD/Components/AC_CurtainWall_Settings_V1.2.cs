/*
 * Obsolete curtain wall settings component that writes version 1.0.0 and relabels its parameters
 * when it reads data whose "AC_CurtainWallSettingsComponent" version has major 1. Read loads the
 * base data first and stops with false if that fails. Only after that does the version switch run,
 * so the labels it sets replace whatever the base restored. For major 1 it reassigns the Name,
 * NickName and Description of inputs 0 to 15 and output 0 from localized resources, choosing full
 * or short nicknames by CentralSettings.CanvasFullNames. Other majors leave the parameters
 * untouched.
 */
using System;
using Rhino.Geometry;
using Rhino;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Display;
using System.Windows.Forms;
using System.Drawing;
using Grasshopper;
using GH_IO.Types;

namespace ArchiCAD.Components
{
	[Obsolete]
	public sealed class AC_CurtainWall_Settings_V1 : AC_SettingsComponent
	{
		public AC_CurtainWall_Settings_V1 () :
			base (Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
				Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet,
				Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Settings)
		{
			// Because Write stores this value, a document saved by this class always takes the
			// case 1 branch when it is read back.
			this.mVersion = new GH_Version (1, 0, 0);
		}

		protected override System.Drawing.Bitmap Icon {
			get { return Resources.ImageResources.Settings_CurtainWall; }
		}

		/// <summary>
		/// This GUID is distinct from the one in AC_CurtainWall_Settings, so saved documents keep
		/// resolving to this obsolete type separately.
		/// </summary>
		public override Guid ComponentGuid {
			get { return new Guid ("{963FF60B-1226-4A99-A4AB-5C1F0A22EEF7}"); }
		}

		public override bool Read (GH_IReader reader)
		{
			// On failure nothing is relabelled and false is returned. The steps below run only
			// after a successful base load.
			if (!base.Read (reader)) {
				return false;
			}

			try {
				// Unlike the column V1 class, this uses GetVersion. The switch has no default
				// branch, so majors other than 1 fall through with no change.
				GH_Version version = reader.GetVersion ("AC_CurtainWallSettingsComponent");
				switch (version.major) {
					// Case 1 relies on Params.Input holding at least 16 parameters and
					// Params.Output holding at least one, in this order. A shorter list makes the
					// indexer throw an exception that is not a NullReferenceException, so it
					// escapes Read.
					case 1:
						this.Params.Input [0].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Frame_Material;
						// As an example of the nickname rule: with CanvasFullNames true, this
						// input's NickName equals its Name (the Frame_Material resource). With it
						// false, the input gets the short FM resource. Every input below follows
						// the same pattern.
						this.Params.Input [0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Frame_Material : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_FM;
						this.Params.Input [0].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Frame_;
						this.Params.Input [1].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Panel_Material;
						// Input 1 carries the panel material labels, paired with the frame
						// material labels on input 0.
						this.Params.Input [1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Panel_Material : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_PM;
						this.Params.Input [1].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Curtain_Wall_Panel_;
						// Inputs 2 and 3 take the thickness and offset labels, each with its own
						// full and short nickname resources.
						this.Params.Input [2].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness;
						this.Params.Input [2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Th;
						this.Params.Input [2].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___;
						this.Params.Input [3].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset;
						this.Params.Input [3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_O;
						this.Params.Input [3].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_;
						// Input 4 is the only input in this group whose description comes from the
						// generic CurtainWallSettingsComponent_RegisterInputParams_Description
						// resource.
						this.Params.Input [4].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Scheme_Settings;
						this.Params.Input [4].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Scheme_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_SS;
						this.Params.Input [4].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Description;
						// Inputs 5 to 9 take the boundary, mullion, transom, main panel and
						// distinct panel settings labels, in that order.
						this.Params.Input [5].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings;
						this.Params.Input [5].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Boundary_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_BS;
						this.Params.Input [5].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Boundary_Frame_;
						this.Params.Input [6].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings;
						this.Params.Input [6].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Mullion_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MS;
						this.Params.Input [6].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Mullion_Frame;
						this.Params.Input [7].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings;
						this.Params.Input [7].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Transom_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_TS;
						this.Params.Input [7].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Transom_Frame;
						this.Params.Input [8].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings;
						this.Params.Input [8].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Main_Panel_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_MPS;
						this.Params.Input [8].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Main_Panel;
						this.Params.Input [9].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings;
						this.Params.Input [9].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Distinct_Panel_Settings : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_DPS;
						this.Params.Input [9].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Settings_of_ARCHICAD_Curtain_Wall_Distinct_Panel;
						// Input 10 is the layer input, and its labels still come from
						// CurtainWallSettingsComponent resources.
						this.Params.Input [10].Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Layer;
						this.Params.Input [10].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Layer : Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Ly;
						this.Params.Input [10].Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Curtain_Wall_will_be_generated_onto_this_Layer_;
						// Inputs 11 to 14 switch to the shared AC_Settings_Comp name and nickname
						// resources but keep curtain-wall-specific descriptions.
						this.Params.Input [11].Name = Resources.Resources.AC_Settings_Comp_ID_Name;
						this.Params.Input [11].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_ID_Name : Resources.Resources.AC_Settings_Comp_ID_NickName;
						this.Params.Input [11].Description = Resources.Resources.AC_CurtainWall_Settings_Comp_ID_Description;
						this.Params.Input [12].Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name;
						this.Params.Input [12].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName;
						this.Params.Input [12].Description = Resources.Resources.AC_CurtainWall_Settings_Comp_StructuralFunction_Description;
						this.Params.Input [13].Name = Resources.Resources.AC_Settings_Comp_Position_Name;
						this.Params.Input [13].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_Position_Name : Resources.Resources.AC_Settings_Comp_Position_NickName;
						this.Params.Input [13].Description = Resources.Resources.AC_CurtainWall_Settings_Comp_Position_Description;
						this.Params.Input [14].Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name;
						this.Params.Input [14].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
						this.Params.Input [14].Description = Resources.Resources.AC_CurtainWall_Settings_Comp_RenovationStatus_Description;
						// Input 15, the property settings input, uses the shared resources for its
						// description as well.
						this.Params.Input [15].Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
						this.Params.Input [15].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
						this.Params.Input [15].Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;

						// The single output is relabelled the same way, with its own full and
						// short nickname resources.
						this.Params.Output [0].Name = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name;
						this.Params.Output [0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name : Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_NickName;
						this.Params.Output [0].Description = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Description;
						break;
				}
			} catch (Exception ex) {
				// Only an exact NullReferenceException is swallowed, for instance one from a null
				// entry in Params. In that case the parameters relabelled so far keep their new
				// labels and Read returns true. Any other exception is rethrown.
				if (ex.GetType () != typeof(NullReferenceException)) {
					// Don't change behavior for all other exception types including the delayed "Unsupported" exception.
					throw;
				}
			}
			// This line is reached after any successful base load, whatever the version, including
			// majors other than 1 and a swallowed NullReferenceException.
			return true;
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key is written before the base data, using the same name that Read looks up.
			writer.SetVersion ("AC_CurtainWallSettingsComponent", this.mVersion);

			return base.Write (writer);
		}
	}
}
