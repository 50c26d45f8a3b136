/*
 * Splits a curtain wall frame settings value into separate Grasshopper outputs. It registers one
 * input and eleven outputs of its own in a fixed order, and SolveInstance writes to the outputs by
 * index, so the two must stay in step. Some outputs are sums or negations rather than straight
 * copies. The last three outputs are filled only when the settings carry property settings. Write
 * stores a version under a fixed key ahead of the base data, and Read tolerates a
 * NullReferenceException when reading that version back.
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
	public sealed class AC_Deconstruct_CurtainWall_Frame_Settings : AC_Deconstruct_SettingsComponent {
		/// <summary>
		/// The version that Write stores under the frame key. It is set once to 1.0.0 in the
		/// constructor, and Read never compares against it.
		/// </summary>
		private readonly GH_Version mVersion;

		override protected Bitmap Icon {
			get { return ImageResources.Settings_CWFrame_extract; }
		}

		/// <summary>
		/// Grasshopper uses this GUID to identify the component in saved definitions, so changing
		/// it would stop existing files from finding this component.
		/// </summary>
		override public Guid ComponentGuid {
			get { return new Guid("{71789819-9AC5-4C0E-A42E-A566EEC1A2FD}"); }
		}

		/// <summary>
		/// Hidden exposure keeps the component off the toolbar panels. It still loads from files
		/// through its ComponentGuid.
		/// </summary>
		override public GH_Exposure Exposure {
			get { return GH_Exposure.hidden; }
		}

		public AC_Deconstruct_CurtainWall_Frame_Settings () :
			base (
				Resources.Resources.AC_Decons_CWFrame_Settings_Comp_Name,
				Resources.Resources.AC_Decons_CWFrame_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_CWFrame_Settings_Comp_Description,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Deconstruct_Settings
			)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		override protected void RegisterInputParams (GH_Component.GH_InputParamManager pManager) {
			// This is the only input, and SolveInstance reads it as index 0.
			pManager.AddParameter (new AC_CurtainWall_Frame_Settings () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Frame_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Outputs are positional: the order of registration here gives the index SetData uses in
		/// SolveInstance, from 0 (type name) to 10 (property settings). Anything the base class
		/// adds is registered after these, so it does not shift indices 0 to 10.
		/// </summary>
		override protected void RegisterOutputParams (GH_Component.GH_OutputParamManager pManager) {
			pManager.AddParameter (new Param_String () {
				Name = Resources.Resources.AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Name,
				NickName = Resources.Resources.AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_NickName,
				Description = Resources.Resources.AC_Decons_CurtainWall_Frame_Settings_Comp_OParams1_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams1_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams2_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams3_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams4_Description
			});
			pManager.AddParameter (new Param_Number () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams5_Description
			});
			pManager.AddParameter (new AC_Material () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams6_Description
			});
			pManager.AddParameter (new Param_Boolean () {
				Name = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_Name,
				NickName = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_NickName,
				Description = Resources.Resources.AC_CurtainWall_Frame_Settings_Comp_IParams7_Description,
				Access = GH_ParamAccess.item
			});

			// generic outputs
			pManager.AddParameter (new Param_String () {
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_CWFrame_Settings_Comp_ID_Description
			});
			pManager.AddParameter (new Param_Integer () {
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_CWFrame_Settings_Comp_RenovationStatus_Description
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
				AC_CurtainWall_Frame_Settings frame = null;
				// If GetData fails or the value reports itself invalid, the method returns and
				// every output stays empty. The `||` short-circuits, so IsValid is never reached
				// on the null left by a failed GetData.
				if (!dataAccess.GetData<AC_CurtainWall_Frame_Settings> (0, ref frame) || !frame.IsValid) {
					return;
				}

				// outputs
				dataAccess.SetData (0, frame.Value.FrameTypeName);
				// Output 1 is the sum of the inside and outside widths, e.g. 0.02 + 0.03 gives
				// 0.05.
				dataAccess.SetData (1, (frame.Value.InsideWidth + frame.Value.OutsideWidth));
				// Output 2 likewise sums the two lengths, while output 3 below repeats the outside
				// length on its own.
				dataAccess.SetData (2, (frame.Value.InsideLength + frame.Value.OutsideLength));
				dataAccess.SetData (3, frame.Value.OutsideLength);
				dataAccess.SetData (4, frame.Value.GapDepth);
				dataAccess.SetData (5, frame.Value.GapWidth);
				dataAccess.SetData (6, frame.Value.Material);
				// This flag is inverted: a UseOwnMaterial of true is output as false, and false as
				// true.
				dataAccess.SetData (7, (!frame.Value.UseOwnMaterial));

				// generic outputs
				if (frame.Value.PropertySettingsManager.PropertySettings != null) {
					dataAccess.SetData (8, frame.Value.PropertySettingsManager.PropertySettings.Id);
					dataAccess.SetData (9, frame.Value.PropertySettingsManager.PropertySettings.RenovationStatus);
					// Wraps the settings in a new AC_PropertySettings so that the output receives
					// the component's own goo type.
					dataAccess.SetData (10, new AC_PropertySettings (frame.Value.PropertySettingsManager.PropertySettings));
				}
			}
			catch (Exception exception) {
				// Any exception raised while extracting the values is shown as an error on the
				// component instead of escaping SolveInstance.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		override public bool Read (GH_IReader reader) {
			try {
				// A NullReferenceException from this call (older files) is tolerated, and the base
				// data is still read. The version number read here is not kept or compared.
				reader.GetVersion ("AC_CurtainWall_Frame_DeconsSettingsComponent");
			}
			catch (NullReferenceException) {
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		override public bool Write (GH_IWriter writer) {
			// This key must match the one Read passes to GetVersion. The base component's data is
			// written after it.
			writer.SetVersion ("AC_CurtainWall_Frame_DeconsSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
