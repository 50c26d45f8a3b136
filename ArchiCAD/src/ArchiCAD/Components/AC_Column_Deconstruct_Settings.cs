/*
 * Unpacks one column settings value from the single input into seventeen outputs, one per
 * property, converting the three angle outputs between radians and degrees as each output is set.
 * RegisterOutputParams fixes the output order and SolveInstance writes outputs by the same
 * indices, so adding, removing or reordering an output means changing both in step. Read and Write
 * wrap the base class's serialization with a version entry stored under a fixed key. Read fetches
 * that entry but never acts on its value.
 */
using System;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using ArchiCAD.PersistentParameters.Attributes;

namespace ArchiCAD.Components
{
  using ParametricProfile = ArchiCAD.PersistentParameters.ParametricProfile;

  /// <summary>
  /// Grasshopper component with one settings input. It has no logic beyond copying properties out,
  /// and its name, category and icon all come from resources.
  /// </summary>
  public sealed class AC_Column_Deconstruct_Settings : AC_Deconstruct_SettingsComponent
  {
    /// <summary>
    /// Version that Write puts into saved documents, set once to 1.0.0 in the constructor; Read
    /// does not compare against it.
    /// </summary>
    readonly GH_IO.Types.GH_Version mVersion;

    protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Column_General_extract;
    /// <summary>
    /// Grasshopper matches saved component instances to this class through this Guid, so changing
    /// it would stop existing definitions from resolving to this component.
    /// </summary>
    public override Guid ComponentGuid => new Guid ("{86415A59-BCF7-48FB-A2CF-0CD6E051851A}");

    public AC_Column_Deconstruct_Settings () : 
      base (
        Resources.Resources.AC_Decons_Column_Settings_Comp_Name,
        Resources.Resources.AC_Decons_Column_Settings_Comp_NickName,
        Resources.Resources.AC_Decons_Column_Settings_Comp_Description,
        Resources.Resources.AC_ARCHICAD,
        Resources.Resources.AC_Deconstruct_Settings
      )
    {
      mVersion = new GH_IO.Types.GH_Version (1, 0, 0);
    }

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
      // Input index 0, the only input; SolveInstance reads the column settings from here.
      pManager.AddParameter (new PersistentParameters.Settings.Column {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_NickName,
        Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Rectangular_IParam1_Description
      });
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
      // Output 0 receives StructureName. Each later AddParameter call takes the next index, which
      // must match the SetData index used for that property in SolveInstance.
      pManager.AddParameter (new Param_String {
        Name = Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
        NickName = Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
        Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Structure_Description,
      });

      // Output 1 is BuildingMaterial. A second material output follows at index 6 for the veneer,
      // so the two are told apart only by position.
      pManager.AddParameter (new PersistentParameters.Attributes.BuildingMaterial {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Description
      });

      // Output 2 carries the ParametricProfile value.
      pManager.AddParameter (new PersistentParameters.ParametricProfile {
        Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Description,
      });

      // Outputs 3 to 5 are plain numbers for Depth, Width and VeneerThickness, passed through with
      // no unit conversion.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Description,
      });

      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Description
      });

      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Description
      });

      pManager.AddParameter (new PersistentParameters.Attributes.BuildingMaterial {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Description
      });

      // Output 7, AnchorPoint, is emitted as a bare integer code with no mapping applied.
      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Description
      });

      // Output 8 is the rotation. AngleParameter with UseDegrees true makes degrees the starting
      // unit, but SolveInstance reads UseDegrees again on every run, so an output switched to
      // radians gets the raw stored value.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Description,
        AngleParameter = true,
        UseDegrees = true
      });

      // Output 9 is the top custom cut angle, with the same degree handling plus a 90 degree
      // offset added in SolveInstance.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_Description,
        AngleParameter = true,
        UseDegrees = true
      });

      // Output 10 is the bottom custom cut angle, handled exactly like output 9.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_Description,
        AngleParameter = true,
        UseDegrees = true
      });

      // Outputs 11 to 16 are layer, home story and ID, then three integer codes for structural
      // function, position category and renovation status, all copied unchanged.
      pManager.AddParameter (new PersistentParameters.Attributes.Layer {
        Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Name,
        NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_NickName,
        Description = Resources.Resources.AC_Decons_Column_Settings_Comp_Rectangular_OParam8_Description
      });

      pManager.AddParameter (new Story {
        Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
        NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
        Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description
      });

      pManager.AddParameter (new Param_String {
        Name = Resources.Resources.AC_Settings_Comp_ID_Name,
        NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
        NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_Position_Name,
        NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
        NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
        Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description
      });
		}

		/// <summary>
		/// Copies the properties of the input settings into the outputs in registration order; only
		/// the three angles are transformed.
		/// </summary>
		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
        // Null until GetData fills it. Both a failed read and an invalid value end the run with
        // every output left unset.
        Settings<Column> settingsWrapper = null;
        if (!dataAccess.GetData (0, ref settingsWrapper) || !settingsWrapper.IsValid) {
          return;
        }

        dataAccess.SetData (0, settingsWrapper.Value.StructureName);
        dataAccess.SetData (1, settingsWrapper.Value.BuildingMaterial);
        dataAccess.SetData (2, settingsWrapper.Value.ParametricProfile);
        dataAccess.SetData (3, settingsWrapper.Value.Depth);
        dataAccess.SetData (4, settingsWrapper.Value.Width);
        dataAccess.SetData (5, settingsWrapper.Value.VeneerThickness);
        dataAccess.SetData (6, settingsWrapper.Value.VeneerMaterial);
        dataAccess.SetData (7, settingsWrapper.Value.AnchorPoint);
        // RotationAngle is treated as radians. With degrees on, a stored value of π/2 is output as
        // 90; with degrees off it is passed through as is.
        dataAccess.SetData (8, ((Param_Number) Params.Output[8]).UseDegrees ? AC_Utility.Math.ToDegrees (settingsWrapper.Value.RotationAngle) : settingsWrapper.Value.RotationAngle);
        // The stored top cut angle is shifted by 90 degrees, added in radians, before any
        // conversion. A stored 0 therefore outputs 90 in degrees or about 1.5708 in radians, and a
        // stored -π/4 outputs 45 degrees.
        dataAccess.SetData (9, !(((Param_Number) Params.Output[9]).UseDegrees) ? settingsWrapper.Value.TopCustomCutAngle + AC_Utility.Math.ToRadians (90) : AC_Utility.Math.ToDegrees ( settingsWrapper.Value.TopCustomCutAngle + AC_Utility.Math.ToRadians (90) ));
        // The bottom cut gets the same shift. The condition is negated, so the radian result is
        // the first branch and the degree conversion the second.
        dataAccess.SetData (10, !(((Param_Number) Params.Output[10]).UseDegrees) ? settingsWrapper.Value.BottomCustomCutAngle + AC_Utility.Math.ToRadians (90) : AC_Utility.Math.ToDegrees (settingsWrapper.Value.BottomCustomCutAngle + AC_Utility.Math.ToRadians (90)));
        dataAccess.SetData (11, settingsWrapper.Value.Layer);
        dataAccess.SetData (12, settingsWrapper.Value.HomeStory);
        dataAccess.SetData (13, settingsWrapper.Value.Id);
        dataAccess.SetData (14, settingsWrapper.Value.StructuralFunction);
        dataAccess.SetData (15, settingsWrapper.Value.PositionCategory);
        dataAccess.SetData (16, settingsWrapper.Value.RenovationStatus);
			} catch (Exception e) {
        // Any exception from reading or setting data is turned into an error message on the
        // component instead of propagating out of the solution.
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
      }
		}

		/// <summary>
		/// When GetVersion throws a NullReferenceException, which happens when the chunk lacks this
		/// key, the base data is still read. The version value that is read is discarded.
		/// </summary>
		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
      // Only NullReferenceException is caught, so any other exception from GetVersion leaves Read
      // before the base data is read. Both remaining paths return the base class's result.
      try {
        // This key must stay identical to the one in Write.
        reader.GetVersion ("AC_ColumnDeconsSettingsComponent");
      } catch (NullReferenceException) {
        return base.Read (reader);
      }

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
      // The version entry goes into the chunk ahead of the base class's data, under the key Read
      // looks up.
      writer.SetVersion ("AC_ColumnDeconsSettingsComponent", mVersion);
			return base.Write (writer);
		}
	}
}
