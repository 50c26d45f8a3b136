/*
 * Splits one column settings value from the input into separate Grasshopper outputs, as a hidden
 * component marked obsolete. RegisterInputParams declares the single input at index 0, and
 * RegisterOutputParams declares sixteen output slots whose registration order SolveInstance relies
 * on as fixed indices. SolveInstance reads the wrapper and returns early if it is absent or not
 * valid. Otherwise it copies fifteen fields out, converting the rotation angle through a degree
 * helper when that output uses degrees, and then adds a remark. Write puts a version entry ahead
 * of the base state, which Read probes and discards before loading.
 */
using System;
using System.Drawing;
using ArchiCAD;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Deconstruct column settings
	/// </summary>
	[System.Obsolete]
	public sealed class AC_Column_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
	{
		#region Fields

		/// <summary>
		/// Version written by Write under the column key. It is set to 1.0.0 in the constructor and
		/// otherwise untouched, since Read throws the stored value away.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Properties

		protected override Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_Column_General_extract;

		/// <summary>
		/// Saved Grasshopper documents find this component by the GUID, so it must stay constant
		/// for files that already use it.
		/// </summary>
		public override Guid ComponentGuid => new("{FF8FC8F0-D40B-4210-A029-447873FEC4D4}");

		/// <summary>
		/// Hidden from the toolbar, yet still loadable from documents that reference the GUID.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		#endregion

		#region Constructors

		/// <inheritdoc />
		public AC_Column_Deconstruct_Settings_V1()
			: base(
				Resources.Resources.AC_Decons_Column_Settings_Comp_Name,
				Resources.Resources.AC_Decons_Column_Settings_Comp_NickName,
				Resources.Resources.AC_Decons_Column_Settings_Comp_Description,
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
			// Sole input, fetched by SolveInstance as index 0.
			pManager.AddParameter(new Column
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_NickName,
				Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Rectangular_IParam1_Description
			});
		}

		/// <inheritdoc />
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// Registration order defines the indices used in SolveInstance: 0 structure name, 1
			// building material, 2 profile, 3 depth, 4 width, 5 veneer thickness, 6 veneer
			// material, 7 anchor point, 8 rotation angle, 9 layer, 10 home story, 11 ID, 12
			// structural function, 13 position category, 14 renovation status, 15 property
			// settings. Moving any registration shifts all later indices, and the SetData calls
			// must move with it.
			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
				NickName = Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
				Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Structure_Description
			});

			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Description
			});

			pManager.AddParameter(new PersistentParameters.ParametricProfile
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Description
			});

			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Description
			});

			// Index 6 is a second BuildingMaterial slot that carries the veneer material, separate
			// from the material at index 1.
			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Description
			});

			// Index 7 is an integer slot that receives AnchorPoint.
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Description
			});

			// This is index 8, and its UseDegrees flag is read back from Params.Output[8] during
			// solving, so the index in that cast must match this position.
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Description,
				AngleParameter = true,
				UseDegrees = true
			});

			pManager.AddParameter(new Layer
			{
				Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Name,
				NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_NickName,
				Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Rectangular_OParam8_Description
			});

			pManager.AddParameter(new Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description
			});

			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description
			});

			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description
			});

			// Index 15 gets no data, because SolveInstance stops at index 14.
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
				// Null until GetData fills it, so a failed fetch leaves nothing to inspect.
				Settings<ArchiCAD.Model.Settings.Column>? columnSettingsWrapper = default;

				// Short-circuit evaluation means IsValid is checked only after GetData returned
				// true. Either failure returns before any output is written.
				if (!dataAccess.GetData(0, ref columnSettingsWrapper) ||
				    !columnSettingsWrapper.IsValid)
				{
					return;
				}

				dataAccess.SetData(0, columnSettingsWrapper.Value.StructureName);
				dataAccess.SetData(1, columnSettingsWrapper.Value.BuildingMaterial);
				dataAccess.SetData(2, columnSettingsWrapper.Value.ParametricProfile);
				dataAccess.SetData(3, columnSettingsWrapper.Value.Depth);
				dataAccess.SetData(4, columnSettingsWrapper.Value.Width);
				dataAccess.SetData(5, columnSettingsWrapper.Value.VeneerThickness);
				dataAccess.SetData(6, columnSettingsWrapper.Value.VeneerMaterial);
				dataAccess.SetData(7, columnSettingsWrapper.Value.AnchorPoint);
				// The unit comes from the output parameter's flag at solve time; with the flag
				// off, RotationAngle is written as stored. If output 8 is not a Param_Number, the
				// cast throws and the catch turns it into an error message.
				dataAccess.SetData(
					8,
					((Param_Number)Params.Output[8]).UseDegrees
						? AC_Utility.Math.ToDegrees(columnSettingsWrapper.Value.RotationAngle)
						: columnSettingsWrapper.Value.RotationAngle
				);
				dataAccess.SetData(9, columnSettingsWrapper.Value.Layer);
				dataAccess.SetData(10, columnSettingsWrapper.Value.HomeStory);
				dataAccess.SetData(11, columnSettingsWrapper.Value.Id);
				dataAccess.SetData(12, columnSettingsWrapper.Value.StructuralFunction);
				dataAccess.SetData(13, columnSettingsWrapper.Value.PositionCategory);
				dataAccess.SetData(14, columnSettingsWrapper.Value.RenovationStatus);
				// Added only once all fifteen outputs have been set; an early return or an
				// exception means no remark.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, Resources.Resources.Warning_PropertySettingsOutputRemoved);
			}
			catch (Exception exception)
			{
				// Exceptions are reported on the component as errors rather than propagated out of
				// SolveInstance.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exception.Message);
			}
		}

		/// <inheritdoc />
		public override bool Read(GH_IReader reader)
		{
			// If reading the version key throws a NullReferenceException, Read still calls
			// base.Read.
			try
			{
				// ReSharper disable once UnusedVariable
				GH_Version ignored = reader.GetVersion("AC_ColumnDeconsSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}

			// Both branches call base.Read, and the version obtained above is never used, so the
			// stored version has no effect on loading.
			return base.Read(reader);
		}

		/// <inheritdoc />
		public override bool Write(GH_IWriter writer)
		{
			// The key string must stay identical to the one probed in Read.
			writer.SetVersion("AC_ColumnDeconsSettingsComponent", mVersion);
			// Base state follows the version entry, the order Read expects.
			return base.Write(writer);
		}

		#endregion
	}
}
