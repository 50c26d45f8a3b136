/*
 * Splits one stair settings value from input 0 into 26 separate outputs so its parts can be
 * inspected or fed into other components. RegisterOutputParams fixes the order of those outputs,
 * and SolveInstance fills them by the same indices. It writes the underside structure type names,
 * the scalar geometry values, the nested underside, stringer, tread and riser settings, and the
 * layer and home story. The five property outputs are filled only when property settings exist.
 * The riser slanting output is converted according to that output's own degree setting at solve
 * time. Any exception becomes an error message on the component. Write and Read share one version
 * key that is stored alongside the base data.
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
	public sealed class AC_Stair_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Set to 1.0.0 in the constructor and written by Write under the key that Read looks up.
		/// </summary>
		private readonly GH_Version mVersion;
			
		protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Stair_extract;

		/// <summary>
		/// Grasshopper matches saved component instances to this type by this GUID, so changing it
		/// orphans the component in existing definitions.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{88827AB8-6756-42F1-820B-DC246BED0BA7}");
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		public AC_Stair_Deconstruct_Settings () :
			base (
				Resources.Resources.AC_Decons_Stair_Settings_Comp_Name,
				Resources.Resources.AC_Decons_Stair_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_Stair_Settings_Comp_Description,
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
			pManager.AddParameter (new PersistentParams.AC_Stair_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_Stair_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// SolveInstance addresses outputs by number, so this order is binding: 0–1 underside
		/// structure type names, 2–8 width, start, end, going depth, riser slanting, baseline
		/// position and offset, 9–14 underside and stringer settings, 15–18 treads and risers, 19
		/// layer, 20 home story, 21–25 property values. Inserting or reordering a parameter shifts
		/// every later value, and moving the riser slanting output also breaks the cast in
		/// SolveInstance.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new Param_String {
				Name = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Name,
				NickName = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Nickname,
				Description = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Flight_Param_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Name,
				NickName = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Nickname,
				Description = Resources.Resources.AC_Decons_Stair_Settings_Comp_Structure_Landing_Param_Description
			});

			pManager.AddParameter (new Param_Number {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Description
			});

			pManager.AddParameter (new Param_Boolean {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Description
			});

			pManager.AddParameter (new Param_Boolean {
				Name = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Description
			});

			pManager.AddParameter (new Param_Interval {
				Name = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Description
			});

			// AngleParameter with UseDegrees makes the output start in degree mode. SolveInstance
			// checks UseDegrees on every solve, so when a user switches the output's angle unit,
			// the emitted value changes accordingly.
			pManager.AddParameter (new Param_Number {
				Name = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Description,
				AngleParameter = true,
				UseDegrees = true
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Description
			});

			pManager.AddParameter (new Param_Number {
				Name = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Description
			});

			// The underside and stringer outputs come in flight and landing pairs that use
			// separate parameter types.
			pManager.AddParameter (new AC_Stair_Structure_UnderSide_Flight_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Description,
				Optional = true
			});

			pManager.AddParameter (new AC_Stair_Structure_UnderSide_Landing_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Description,
				Optional = true
			});

			// The right stringer pair is registered before the left pair, and both pairs use the
			// same two parameter types. Only their position tells them apart, and that position
			// must match SetData indices 11–14.
			pManager.AddParameter (new AC_Stair_Structure_Stringers_Flight_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Description,
				Optional = true
			});

			pManager.AddParameter (new AC_Stair_Structure_Stringers_Landing_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Description,
				Optional = true
			});

			pManager.AddParameter (new AC_Stair_Structure_Stringers_Flight_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Description,
				Optional = true
			});

			pManager.AddParameter (new AC_Stair_Structure_Stringers_Landing_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Description,
				Optional = true
			});

			// Tread and riser parameter types are each reused for the flight and landing variants,
			// so outputs 15–18 are again distinguished only by order.
			pManager.AddParameter (new AC_Stair_Tread_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Description
			});

			pManager.AddParameter (new AC_Stair_Tread_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Description
			});

			pManager.AddParameter (new AC_Stair_Riser_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Description
			});

			pManager.AddParameter (new AC_Stair_Riser_Settings {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Description
			});

			pManager.AddParameter (new AC_Layer {
				Name = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Description
			});

			pManager.AddParameter (new AC_StoryItem {
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Stair_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_ID_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_StructuralFunction_Description
			});
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Position_Description
			});
			pManager.AddParameter (new Param_Integer {
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_RenovationStatus_Description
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
				Types.AC_Stair_Settings _stair = null;

				if (!dataAccess.GetData (0, ref _stair) || !_stair.IsValid)
					return;

				// Outputs 0 and 1 carry only the structure type name and get null when that
				// underside part is absent. The full underside objects go to outputs 9 and 10.
				dataAccess.SetData (0, _stair.Value.UnderSideFlight != null ? _stair.Value.UnderSideFlight.StructureTypeName : null);
				dataAccess.SetData (1, _stair.Value.UnderSideLanding != null ? _stair.Value.UnderSideLanding.StructureTypeName : null);
				dataAccess.SetData (2, _stair.Value.Width);
				dataAccess.SetData (3, _stair.Value.Start);
				dataAccess.SetData (4, _stair.Value.End);
				// GoingDepth is unwrapped to its Interval member to fit the interval output.
				dataAccess.SetData (5, _stair.Value.GoingDepth.Interval);
				// The cast assumes output 6 is a Param_Number. If the registration changes, the
				// cast throws and the catch reports an error. In degree mode the stored value goes
				// through AC_Utility.Math.ToDegrees, and otherwise it is emitted unchanged.
				dataAccess.SetData (6, ((Param_Number) Params.Output [6]).UseDegrees ? AC_Utility.Math.ToDegrees (_stair.Value.RiserSlanting) : _stair.Value.RiserSlanting);
				dataAccess.SetData (7, _stair.Value.BaselinePosition);
				dataAccess.SetData (8, _stair.Value.BaselineOffset);
				// Outputs 9–18 receive the nested settings objects as stored, with no null checks.
				dataAccess.SetData (9, _stair.Value.UnderSideFlight);
				dataAccess.SetData (10, _stair.Value.UnderSideLanding);
				dataAccess.SetData (11, _stair.Value.StringersFlightRight);
				dataAccess.SetData (12, _stair.Value.StringersLandingRight);
				dataAccess.SetData (13, _stair.Value.StringersFlightLeft);
				dataAccess.SetData (14, _stair.Value.StringersLandingLeft);
				dataAccess.SetData (15, _stair.Value.FlightTread);
				dataAccess.SetData (16, _stair.Value.LandingTread);
				dataAccess.SetData (17, _stair.Value.FlightRiser);
				dataAccess.SetData (18, _stair.Value.LandingRiser);
				dataAccess.SetData (19, _stair.Value.Layer);
				dataAccess.SetData (20, _stair.Value.HomeStory);


				// Without property settings, outputs 21–25 stay empty while 0–20 are already
				// filled.
				if (_stair.Value.PropertySettingsManager.PropertySettings != null) {
					dataAccess.SetData (21, _stair.Value.PropertySettingsManager.PropertySettings.Id);
					dataAccess.SetData (22, _stair.Value.PropertySettingsManager.PropertySettings.StructuralFunction);
					dataAccess.SetData (23, _stair.Value.PropertySettingsManager.PropertySettings.Position);
					dataAccess.SetData (24, _stair.Value.PropertySettingsManager.PropertySettings.RenovationStatus);
					// The raw settings object is wrapped in a new AC_PropertySettings so it can be
					// passed through the property settings output.
					dataAccess.SetData (25, new AC_PropertySettings(_stair.Value.PropertySettingsManager.PropertySettings));
				}
			}
			catch (Exception ex) {
				// Exceptions from reading the value, the cast, or writing outputs are turned into
				// an error balloon instead of propagating out of the solve.
				this.AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
				return;
			}
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// Only NullReferenceException is caught, and then the base data is still read. The
				// value read is discarded, so any stored version is accepted.
				reader.GetVersion ("AC_StairDeconsSettingsComponent");
			}
			catch (NullReferenceException) {
				return base.Read (reader);
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The key here must match the one Read passes to GetVersion.
			writer.SetVersion ("AC_StairDeconsSettingsComponent", this.mVersion);
			return base.Write (writer);
		}
	}
}
