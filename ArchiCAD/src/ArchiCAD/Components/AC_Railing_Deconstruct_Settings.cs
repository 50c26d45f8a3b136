/*
 * Unpacks one railing settings value from input 0 into separate outputs so that its parts can be
 * edited or reused downstream. SolveInstance reads the settings, then writes the segment, node,
 * layer and home story to outputs 0–3. When a property settings object is present, it also writes
 * that object's ID, structural function, position and renovation status, plus a wrapped copy, to
 * outputs 4–8. Any exception during solving becomes an error message on the component. Write
 * stores a version under a fixed key before the base data, and Read looks up that same key before
 * reading the base data.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
	public sealed class AC_Railing_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Set to 1.0.0 in the constructor and written by Write under the key that Read looks up.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Railing_extract;

		/// <summary>
		/// Grasshopper matches saved component instances to this type by this GUID, so changing it
		/// orphans the component in existing definitions.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{B89FD880-CE77-40A3-A83A-1B72F1760BCA}");
		/// <summary>
		/// Hidden exposure keeps the component off the toolbar panels.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		public AC_Railing_Deconstruct_Settings () :
			base (
				Resources.Resources.AC_Decons_Railing_Settings_Comp_Name,
				Resources.Resources.AC_Decons_Railing_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_Railing_Settings_Comp_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Deconstruct_Settings
			)
		{
			this.mVersion = new GH_Version (1, 0, 0);
		}

		/// <summary>
		/// Index 0 is the only input, and SolveInstance reads it by that index.
		/// </summary>
		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			pManager.AddParameter (new PersistentParams.AC_Railing_Settings {
				Name = Resources.Resources.AC_Railing_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Railing_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_Railing_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// SolveInstance writes outputs by index, so this registration order is the contract: 0
		/// segment, 1 node, 2 layer, 3 home story, 4 ID, 5–7 the three integer codes, 8 property
		/// settings. Inserting or reordering a parameter here shifts every later value into the
		/// wrong output.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new AC_Railing_Segment_Settings {
				Name = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Name,
				NickName = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Nickname,
				Description = Resources.Resources.AC_Railing_Settings_Comp_Segment_Param_Description
			});

			pManager.AddParameter (new AC_Railing_Node_Settings {
				Name = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Name,
				NickName = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Nickname,
				Description = Resources.Resources.AC_Railing_Settings_Comp_Node_Param_Description
			});

			pManager.AddParameter (new AC_Layer {
				Name = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Name,
				NickName = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Nickname,
				Description = Resources.Resources.AC_Railing_Settings_Comp_Layer_Param_Description
			});

			pManager.AddParameter (new AC_StoryItem {
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Railing_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Railing_Settings_Comp_ID_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Railing_Settings_Comp_StructuralFunction_Description
			});
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Railing_Settings_Comp_Position_Description
			});
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Railing_Settings_Comp_RenovationStatus_Description
			});

			pManager.AddParameter (new AC_Property_Settings {
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
			});
		}
			
		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
				Types.AC_Railing_Settings _railing = null;

				// Missing or invalid input returns early and leaves every output empty for this
				// solve.
				if (!dataAccess.GetData (0, ref _railing) || !_railing.IsValid)
					return;

				dataAccess.SetData (0, _railing.Value.Segment);
				dataAccess.SetData (1, _railing.Value.Node);
				dataAccess.SetData (2, _railing.Value.Layer);
				dataAccess.SetData (3, _railing.Value.HomeStory);

				// Without property settings, only outputs 0–3 are filled and 4–8 stay empty.
				if (_railing.Value.PropertySettingsManager.PropertySettings != null) {
					dataAccess.SetData (4, _railing.Value.PropertySettingsManager.PropertySettings.Id);
					dataAccess.SetData (5, _railing.Value.PropertySettingsManager.PropertySettings.StructuralFunction);
					dataAccess.SetData (6, _railing.Value.PropertySettingsManager.PropertySettings.Position);
					dataAccess.SetData (7, _railing.Value.PropertySettingsManager.PropertySettings.RenovationStatus);
					// The raw settings object is wrapped in a new AC_PropertySettings so it can be
					// passed through the property settings output.
					dataAccess.SetData (8, new AC_PropertySettings(_railing.Value.PropertySettingsManager.PropertySettings));
				}
			}
			catch (Exception ex) {
				// Exceptions from reading the value or writing outputs are turned into an error
				// balloon instead of propagating out of the solve.
				this.AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
				return;
			}
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// A NullReferenceException from reading the key (older files) is tolerated. The
				// version value is ignored.
				reader.GetVersion ("AC_RailingDeconsSettingsComponent");
			}
			catch (NullReferenceException) {
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key here must match the one Read passes to GetVersion.
			writer.SetVersion ("AC_RailingDeconsSettingsComponent", this.mVersion);
			return base.Write (writer);
		}
	}
}
