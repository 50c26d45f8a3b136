/*
 * Splits a curtain wall panel settings value into separate Grasshopper outputs: type name,
 * thickness, three surface materials and a flag. When property settings are present, it also
 * outputs their id, renovation status and the settings themselves. Output registration order and
 * the indices used in SolveInstance must match, because data is written by position. A missing or
 * invalid input leaves every output empty. Write stores a 1.0.0 version under a fixed key ahead of
 * the base data, and Read tolerates a NullReferenceException while reading it.
 */
using Grasshopper.Kernel;
using GH_IO.Serialization;
using System;
using ArchiCAD.PersistentParams;
using Grasshopper.Kernel.Parameters;
using System.Drawing;
using ArchiCAD.Types;
using ArchiCAD.Resources;
using GH_IO.Types;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components {
	public sealed class AC_Deconstruct_CurtainWall_Panel_Settings : AC_Deconstruct_SettingsComponent {
		/// <summary>
		/// The version that Write stores under the panel key. Read never compares against it.
		/// </summary>
		private readonly GH_Version mVersion;

		override protected Bitmap Icon {
			get { return ImageResources.Settings_CWPanel_extract; }
		}

		override public Guid ComponentGuid {
			get { return new Guid("{C86823EF-5BBA-4FA2-B933-DD3C2178E8CD}"); }
		}

		/// <summary>
		/// Hidden exposure keeps the component off the toolbar panels. Saved files still find it
		/// through its ComponentGuid.
		/// </summary>
		override public GH_Exposure Exposure {
			get { return GH_Exposure.hidden; }
		}

		public AC_Deconstruct_CurtainWall_Panel_Settings () :
			base (
				Resources.Resources.AC_Decons_CWPanel_Settings_Comp_Name,
				Resources.Resources.AC_Decons_CWPanel_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_CWPanel_Settings_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings
			)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		override protected void RegisterInputParams (GH_Component.GH_InputParamManager pManager) {
			// This is the sole input, and SolveInstance reads it as index 0.
			pManager.AddParameter (new AC_CurtainWall_Panel_Settings () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Panel_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Registration order fixes the output indices 0 to 8 used by SetData in SolveInstance.
		/// Whatever the base class registers comes after index 8.
		/// </summary>
		override protected void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager) {
			pManager.AddParameter (new Param_String () {
				Name = Resources.Resources.AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Name,
				NickName = Resources.Resources.AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Panel_Settings_Comp_OParams1_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam1_Description
			});
			// Three material outputs follow in a fixed order. SolveInstance fills indices 2, 3 and
			// 4 with the inner, outer and cut surface materials, so reordering these would
			// mislabel the materials.
			pManager.AddParameter (new AC_Material () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam2_Description
			});
			pManager.AddParameter (new AC_Material () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_NickName,
				Description = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam3_Description
			});
			pManager.AddParameter (new AC_Material () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_NickName,
				Description = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Generic_IParam4_Description
			});
			// This is output 5, which SolveInstance fills with the negation of UseOwnMaterial.
			pManager.AddParameter (new Param_Boolean () {
				Name = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Panel_Settings_Comp_Gdl_IParam2_Description
			});

			// generic output parameters
			pManager.AddParameter (new Param_String () {
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_CWPanel_Settings_Comp_ID_Description
			});
			pManager.AddParameter (new Param_Integer () {
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_CWPanel_Settings_Comp_RenovationStatus_Description
			});
			pManager.AddParameter (new PersistentParams.AC_Property_Settings () {
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
			});
			base.RegisterOutputParams (pManager);
		}

		override protected void SolveInstance (IGH_DataAccess dataAccess) {
			try {
				AC_CurtainWall_Panel_Settings panel = null;
				// Nothing is output when input 0 is empty or invalid. The short-circuit keeps
				// IsValid from being called on the null left by a failed GetData.
				if (!dataAccess.GetData<AC_CurtainWall_Panel_Settings> (0, ref panel) || !panel.IsValid) {
					return;
				}

				// output parameters
				dataAccess.SetData (0, panel.Value.PanelTypeName);
				dataAccess.SetData (1, panel.Value.Thickness);
				dataAccess.SetData (2, panel.Value.InnerSurfaceMaterial);
				dataAccess.SetData (3, panel.Value.OuterSurfaceMaterial);
				dataAccess.SetData (4, panel.Value.CutSurfaceMaterial);
				// The flag is inverted: a UseOwnMaterial of true yields false.
				dataAccess.SetData (5, (!panel.Value.UseOwnMaterial));

				// generic output parameters
				if (panel.Value.PropertySettingsManager.PropertySettings != null) {
					dataAccess.SetData (6, panel.Value.PropertySettingsManager.PropertySettings.Id);
					dataAccess.SetData (7, panel.Value.PropertySettingsManager.PropertySettings.RenovationStatus);
					dataAccess.SetData (8, new AC_PropertySettings (panel.Value.PropertySettingsManager.PropertySettings));
				}
			}
			catch (Exception exception) {
				// Exceptions are reported as an error message on the component rather than
				// propagated to Grasshopper.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		override public bool Read (GH_IReader reader) {
			try {
				// A NullReferenceException here (older files) is tolerated, and the base data is
				// still read. The version value itself is ignored.
				reader.GetVersion ("AC_CurtainWall_Panel_DeconsSettingsComponent");
			}
			catch (NullReferenceException) {
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		override public bool Write (GH_IWriter writer) {
			// This key must match the one used by Read. The base data follows the version entry.
			writer.SetVersion ("AC_CurtainWall_Panel_DeconsSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
