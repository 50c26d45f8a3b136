/*
 * Builds a stair settings object for a Grasshopper definition from up to twenty-four optional
 * inputs and emits it on a single output. RegisterInputParams fixes the input order, and
 * SolveInstance reads each input back by that numeric position, so the two must stay in step.
 * Inputs that carry no data leave the matching setting at the default of a new
 * Base.AC_Stair_Settings. Any failure while assembling the settings becomes a warning and a null
 * output. Write stores a version tag under a fixed key before the base data, and Read accepts only
 * major version 1 under that same key.
 */
#region --- Using Directives ---

using System;
using System.Drawing;

using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;
using Rhino;


#endregion

namespace ArchiCAD.Components
{
	/// <summary>
	/// Grasshopper component whose only output is the assembled stair settings; everything else it
	/// needs comes from the AC_SettingsComponent base.
	/// </summary>
	public sealed class AC_Stair_Settings : AC_SettingsComponent
	{
		#region --- fields & properties ---

		/// <summary>
		/// Version tag that Write stores with the component; Read rejects any stored major version
		/// other than 1.
		/// </summary>
		readonly GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => Resources.ImageResources.Settings_Stair;
		/// <summary>
		/// Grasshopper identifies saved instances of the component by this GUID, so changing it
		/// would stop existing documents from matching them to this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{888E0CA3-704E-4849-A80C-06919A411D03}");
		/// <summary>
		/// Hidden exposure keeps the component off the toolbar panels; it can still be placed by
		/// other means.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		#endregion

		#region --- constructor ---

		public AC_Stair_Settings() : base(Resources.Resources.AC_Stair_Settings_Comp_Name,
										  Resources.Resources.AC_Stair_Settings_Comp_NickName,
										  Resources.Resources.AC_Stair_Settings_Comp_Description,
										  Resources.Resources.AC_ARCHICAD,
										  Resources.Resources.AC_Settings)
		{
			// Major version 1 is the only case Read's switch accepts, so raising the major number
			// also needs a new case there.
			this.mVersion = new GH_Version(1, 0, 0);
		}

		#endregion
		#region --- methods ---

		/// <summary>
		/// The registration order fixes the input indices, from 0 for width to 23 for property
		/// settings, and SolveInstance reads them by those numbers. Inserting or reordering an
		/// input here shifts every later index. Every input is optional, so the component still
		/// solves when any of them is unconnected.
		/// </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Width_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Start_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new Param_Boolean
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_End_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new Param_Interval
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_GoingDepth_Param_Description,
				Optional = true,
			});
			// Index 4. It starts in degree mode, but the user can switch this off on the
			// parameter, so SolveInstance checks UseDegrees again when it reads the value.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_RiserSlanting_Param_Description,
				AngleParameter = true,
				UseDegrees = true,
				Optional = true,
			});
			// Index 5 takes a plain integer; no range check is applied before it reaches
			// BaselinePosition.
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_BaselinePosition_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_BaselineOffset_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_UnderSide_Flight_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Flight_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_UnderSide_Landing_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_UnderSide_Landing_Param_Description,
				Optional = true,
			});
			// Right stringers sit at indices 9 (flight) and 10 (landing). The left pair below is
			// at 11 and 12 and reuses the same two parameter types.
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_Stringers_Flight_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Right_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_Stringers_Landing_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Right_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_Stringers_Flight_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Flight_Left_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Structure_Stringers_Landing_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Stringers_Landing_Left_Param_Description,
				Optional = true,
			});
			// Flight and landing treads are indices 13 and 14, and the flight and landing risers
			// that follow are 15 and 16.
			pManager.AddParameter(new PersistentParams.AC_Stair_Tread_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Flight_Tread_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Tread_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Landing_Tread_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Riser_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Flight_Riser_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Stair_Riser_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Landing_Riser_Param_Description,
				Optional = true,
			});
			pManager.AddParameter(new PersistentParams.AC_Layer
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Nickname,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Layer_Param_Description,
				Optional = true,
			});
			// Index 18, which SolveInstance stores as the settings' HomeStory.
			pManager.AddParameter(new PersistentParams.AC_StoryItem
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Stair_Description,
				Optional = true
			});
			// Indices 19 to 22 (ID, structural function, position, renovation status) are not set
			// as direct properties; SolveInstance passes them to the PropertySettingsManager.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_ID_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_StructuralFunction_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_Position_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_RenovationStatus_Description,
				Optional = true
			});
			// Registered last, at index 23, although SolveInstance applies it before the ID and
			// status inputs.
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			});
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The single output at index 0 carries the wrapped settings, or null after a failure.
			pManager.AddParameter(new PersistentParams.AC_Stair_Settings
			{
				Name = Resources.Resources.AC_Stair_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Stair_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Stair_Settings_Comp_OParam1_Description
			});
		}

		/// <summary>
		/// Fills a fresh settings object field by field. Each GetData call returns false when its
		/// input has no data, and the matching assignment is then skipped, so the default stays in
		/// place.
		/// </summary>
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				var settings = new Base.AC_Stair_Settings();
				// Set first, before any input value is copied in.
				settings.DisableRules = true;

				GH_Number ghWidth = null;
				if (dataAccess.GetData(0, ref ghWidth)) settings.Width = ghWidth.Value;

				GH_Boolean ghStart = null;
				if (dataAccess.GetData(1, ref ghStart)) settings.Start = ghStart.Value;

				GH_Boolean ghEnd = null;
				if (dataAccess.GetData(2, ref ghEnd)) settings.End = ghEnd.Value;

				GH_Interval ghGoingDepth = null;
				// An interval that reports itself invalid is ignored, the same as a missing input.
				// A valid one is cast to AC_Domain.
				if (dataAccess.GetData(3, ref ghGoingDepth))
					if (ghGoingDepth.IsValid) settings.GoingDepth = (AC_Domain)ghGoingDepth.Value;

				GH_Number ghRiserSlanting = null;
				if (dataAccess.GetData(4, ref ghRiserSlanting))
				{
					// Converts degrees to radians only when the parameter is still in degree mode.
					// For example, 30 degrees becomes about 0.5236, while a value entered with
					// UseDegrees switched off is passed through unchanged.
					var riserSlanting = ((Param_Number)Params.Input[4]).UseDegrees ? RhinoMath.ToRadians(ghRiserSlanting.Value) : ghRiserSlanting.Value;
					settings.RiserSlanting = riserSlanting;
				}

				GH_Integer ghBaselinePosition = null;
				if (dataAccess.GetData(5, ref ghBaselinePosition)) settings.BaselinePosition = ghBaselinePosition.Value;

				GH_Number ghBaselineOffset = null;
				if (dataAccess.GetData(6, ref ghBaselineOffset)) settings.BaselineOffset = ghBaselineOffset.Value;

				Types.AC_Stair_Structure_UnderSide_Flight_Settings ghUnderSideFlight = null;
				if (dataAccess.GetData(7, ref ghUnderSideFlight)) settings.UnderSideFlight = ghUnderSideFlight.Value;

				Types.AC_Stair_Structure_UnderSide_Landing_Settings ghUnderSideLanding = null;
				if (dataAccess.GetData(8, ref ghUnderSideLanding)) settings.UnderSideLanding = ghUnderSideLanding.Value;

				Types.AC_Stair_Structure_Stringers_Flight_Settings ghStringersFlightLeft = null;
				// The left stringers are read from indices 11 and 12 before the right ones at 9
				// and 10. Only the index numbers matter here, not the order of these statements.
				if (dataAccess.GetData(11, ref ghStringersFlightLeft)) settings.StringersFlightLeft = ghStringersFlightLeft.Value;

				Types.AC_Stair_Structure_Stringers_Landing_Settings ghStringersLandingLeft = null;
				if (dataAccess.GetData(12, ref ghStringersLandingLeft)) settings.StringersLandingLeft = ghStringersLandingLeft.Value;

				Types.AC_Stair_Structure_Stringers_Flight_Settings ghStringersFlightRight = null;
				if (dataAccess.GetData(9, ref ghStringersFlightRight)) settings.StringersFlightRight = ghStringersFlightRight.Value;

				Types.AC_Stair_Structure_Stringers_Landing_Settings ghStringersLandingRight = null;
				if (dataAccess.GetData(10, ref ghStringersLandingRight)) settings.StringersLandingRight = ghStringersLandingRight.Value;

				Types.AC_Stair_Tread_Settings ghFlightTread = null;
				if (dataAccess.GetData(13, ref ghFlightTread)) settings.FlightTread = ghFlightTread.Value;

				Types.AC_Stair_Tread_Settings ghLandingTread = null;
				if (dataAccess.GetData(14, ref ghLandingTread)) settings.LandingTread = ghLandingTread.Value;

				Types.AC_Stair_Riser_Settings ghFlightRiser = null;
				if (dataAccess.GetData(15, ref ghFlightRiser)) settings.FlightRiser = ghFlightRiser.Value;

				Types.AC_Stair_Riser_Settings ghLandingRiser = null;
				if (dataAccess.GetData(16, ref ghLandingRiser)) settings.LandingRiser = ghLandingRiser.Value;

				Types.AC_Layer ghLayer = null;
				if (dataAccess.GetData(17, ref ghLayer)) settings.Layer = ghLayer.Value;

				Types.AC_StoryItem ghStoryItem = null;
				if (dataAccess.GetData(18, ref ghStoryItem)) settings.HomeStory = ghStoryItem.Value;

				Types.AC_PropertySettings ghPropertySettings = null;
				// Property settings are added with the model-element classification availability.
				// This happens before the ID, structural function, position and renovation status
				// calls that follow on the same manager.
				if (dataAccess.GetData(23, ref ghPropertySettings)) settings.PropertySettingsManager.AddPropertySettings(ghPropertySettings.Value, AC_ClassificationAvailability.AC_ClassificationAvailability_ModelElement);

				GH_String ghId = null;
				if (dataAccess.GetData(19, ref ghId)) settings.PropertySettingsManager.AddId(ghId.Value);

				GH_Integer ghStructuralFunction = null;
				if (dataAccess.GetData(20, ref ghStructuralFunction)) settings.PropertySettingsManager.AddStructuralFunction(ghStructuralFunction.Value);

				GH_Integer ghPosition = null;
				if (dataAccess.GetData(21, ref ghPosition)) settings.PropertySettingsManager.AddPosition(ghPosition.Value);

				GH_Integer ghRenovationStatus = null;
				if (dataAccess.GetData(22, ref ghRenovationStatus)) settings.PropertySettingsManager.AddRenovationStatus(ghRenovationStatus.Value);

				// Set output data
				dataAccess.SetData(0, new Types.AC_Stair_Settings(settings));

			}
			catch (Exception e)
			{
				// Any exception from the steps above turns into a warning that shows its message.
				// The output is then set to null, so downstream components receive null instead of
				// a partly built object.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, e.Message);
				dataAccess.SetData(0, null);
			}

		}

		/// <summary>
		/// Reads the base data first and returns false straight away if that fails. It then checks
		/// this component's version tag.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			if (!base.Read(reader)) return false;

			try
			{
				// This key must match the one used in Write.
				GH_Version version = reader.GetVersion($"AC_StairSettingsComponent");
				switch (version.major)
				{
					case 1:
						break;

					default:
						// Any major version other than 1 raises NotSupportedException, and the
						// catch below lets it propagate.
						throw new NotSupportedException();
				}
			}
			catch (Exception e)
			{
				// Only a NullReferenceException is swallowed, and Read then still returns true.
				// Every other exception is rethrown, including the NotSupportedException above.
				if (e.GetType() != typeof(NullReferenceException)) throw;
			}

			return true;
		}

		/// <summary>
		/// Stores this component's version under the same key that Read looks up, then adds the
		/// base data.
		/// </summary>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			writer.SetVersion($"AC_StairSettingsComponent", this.mVersion);
			return base.Write(writer);
		}

		#endregion
	}
}
