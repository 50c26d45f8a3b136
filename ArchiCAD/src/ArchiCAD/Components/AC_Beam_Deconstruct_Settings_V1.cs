/*
 * Splits one beam settings value from the input into separate Grasshopper outputs, as a hidden
 * component marked obsolete. RegisterInputParams declares the single input at index 0, and
 * RegisterOutputParams fixes fourteen output slots whose registration order is the index scheme
 * SolveInstance writes to. SolveInstance reads the wrapper and returns early if it is absent or
 * not valid. Otherwise it copies each field to its slot, passing the profile rotation through a
 * degree conversion when that output is set to degrees. Write stores a version entry before the
 * base state, and Read probes that entry before loading the base state.
 */
using System;
using System.Drawing;
using ArchiCAD;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Deconstruct beam settings
	/// </summary>
	[System.Obsolete]
	public sealed class AC_Beam_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
	{
		#region Fields

		/// <summary>
		/// Version stamp that Write stores under the component's key. The constructor fixes it at
		/// 1.0.0, and Read discards the stored value, so it never changes how the component loads.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Properties

		protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_Beam_General_extract;

		/// <summary>
		/// Grasshopper matches components saved in a document to this class by this GUID, so
		/// changing it would stop existing documents from restoring the component.
		/// </summary>
		public override Guid ComponentGuid => new("{DF832489-A3B9-4909-9418-6C955B50A605}");

		/// <summary>
		/// Hidden exposure keeps the component off the toolbar, while documents that already
		/// contain it still load it through the GUID above.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		#endregion

		#region Constructors

		/// <inheritdoc />
		public AC_Beam_Deconstruct_Settings_V1()
			: base(
				Resources.Resources.AC_Decons_Beam_Settings_Comp_Name,
				Resources.Resources.AC_Decons_Beam_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_Beam_Settings_Comp_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Deconstruct_Settings
			)
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		#endregion

		#region Virtual Methods

		/// <inheritdoc />
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// This is the only input, and SolveInstance reads it with GetData(0, ...), so it has
			// to stay at index 0.
			pManager.AddParameter(new Beam
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_OParam1_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_Beam_Settings_Comp_Profile_IParam1_Description
			});
		}

		/// <inheritdoc />
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// SolveInstance addresses outputs by position, so this order is the index map: 0
			// structure name, 1 building material, 2 profile, 3 height, 4 width, 5 axis offset, 6
			// profile rotation, 7 layer, 8 home story, 9 ID, 10 structural function, 11 position
			// category, 12 renovation status, 13 property settings. Inserting or reordering a
			// registration shifts every later index.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
				NickName = Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
				Description = Resources.Resources.AC_Decons_Beam_Settings_Comp_Structure_Description
			});

			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Description
			});

			pManager.AddParameter(new PersistentParameters.ParametricProfile
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Description
			});

			// This is index 6, and the UseDegrees flag set here is read back from Params.Output[6]
			// at solve time to decide whether the rotation is converted.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam5_Description,
				AngleParameter = true,
				UseDegrees = true
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam6_Name,
				NickName = Resources.Resources.AC_Beam_Settings_Comp_Profile_IParam6_NickName,
				Description = Resources.Resources.AC_Decons_Beam_Settings_Comp_Profile_OParam6_Description
			});

			pManager.AddParameter(new Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Beam_Description
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_ID_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_Position_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Beam_Settings_Comp_RenovationStatus_Description
			});

			// Index 13 is registered, but SolveInstance writes only indices 0 to 12, so this slot
			// receives no data.
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
			});
		}

		/// <inheritdoc />
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				// Declared nullable and set to null so that a failed GetData leaves nothing for
				// the validity check to read.
				Settings<ArchiCAD.Model.Settings.Beam>? beamSettingsWrapper = default;

				// The || short-circuits, so IsValid is only touched after GetData succeeded. If
				// either check fails, the method returns before any SetData call and no output
				// receives data for this solve.
				if (!dataAccess.GetData(0, ref beamSettingsWrapper) ||
				    !beamSettingsWrapper.IsValid)
				{
					return;
				}

				dataAccess.SetData(0, beamSettingsWrapper.Value.StructureName);
				dataAccess.SetData(1, beamSettingsWrapper.Value.BuildingMaterial);
				dataAccess.SetData(2, beamSettingsWrapper.Value.ParametricProfile);
				dataAccess.SetData(3, beamSettingsWrapper.Value.Height);
				dataAccess.SetData(4, beamSettingsWrapper.Value.Width);
				dataAccess.SetData(5, beamSettingsWrapper.Value.AxisOffset);
				// The unit follows the output parameter's current UseDegrees flag rather than a
				// fixed choice; with the flag off, ProfileRotation is passed through unchanged.
				// The cast requires output 6 to be a Param_Number, and any exception here ends in
				// the catch below.
				dataAccess.SetData(
					6,
					((Param_Number)Params.Output[6]).UseDegrees
						? AC_Utility.Math.ToDegrees(beamSettingsWrapper.Value.ProfileRotation)
						: beamSettingsWrapper.Value.ProfileRotation
				);
				dataAccess.SetData(7, beamSettingsWrapper.Value.Layer);
				dataAccess.SetData(8, beamSettingsWrapper.Value.HomeStory);
				dataAccess.SetData(9, beamSettingsWrapper.Value.Id);
				dataAccess.SetData(10, beamSettingsWrapper.Value.StructuralFunction);
				dataAccess.SetData(11, beamSettingsWrapper.Value.PositionCategory);
				dataAccess.SetData(12, beamSettingsWrapper.Value.RenovationStatus);
				// Reached only after all thirteen SetData calls; an early return or an exception
				// skips this remark.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
			}
			catch (Exception exception)
			{
				// Any exception thrown while reading or writing data becomes an error message on
				// the component instead of escaping SolveInstance.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		/// <inheritdoc />
		public override bool Read(GH_IReader reader)
		{
			// A NullReferenceException while reading the version key (an older file) is tolerated,
			// and base.Read still runs.
			try
			{
				// ReSharper disable once UnusedVariable
				GH_Version ignored = reader.GetVersion("AC_BeamDeconsSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			// The version value is discarded, so both paths load the same base state and a stored
			// version number never changes what is read.
			return base.Read(reader);
		}

		/// <inheritdoc />
		public override bool Write(GH_IWriter writer)
		{
			// The key must match the string used in Read.
			writer.SetVersion("AC_BeamDeconsSettingsComponent", mVersion);
			// The version entry is written before the base state, matching Read, which probes it
			// before calling base.Read.
			return base.Write(writer);
		}

		#endregion
	}
}
