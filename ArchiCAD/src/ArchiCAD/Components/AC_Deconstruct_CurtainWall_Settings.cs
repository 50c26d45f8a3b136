/*
 * Unpacks one curtain wall settings value into eight outputs: thickness, offset, layer, home
 * story, ID, and three integer codes for structural function, position category and renovation
 * status. The output order set in RegisterOutputParams must match the SetData indices in
 * SolveInstance. Values pass through unconverted. Read and Write add a version entry, stamped
 * 2.0.0, around the base class's serialization under a key of their own.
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
  public sealed class AC_Deconstruct_CurtainWall_Settings : AC_Deconstruct_SettingsComponent
  {
		/// <summary>
		/// Set to 2.0.0 in the constructor and written by Write. Read fetches the stored version
		/// but never compares it with this value.
		/// </summary>
		readonly GH_IO.Types.GH_Version mVersion;

    protected override System.Drawing.Bitmap Icon => ImageResources.Settings_CurtainWall_extract;
    /// <summary>
    /// Saved definitions find this component through this Guid, so it has to stay fixed.
    /// </summary>
    public override Guid ComponentGuid => new Guid ("{88B1CF27-6190-4E18-AC4F-E11E4BDD4E62}");

    public AC_Deconstruct_CurtainWall_Settings () : 
      base (
        Resources.Resources.AC_Decons_CurtainWallSettings_Name,
        Resources.Resources.AC_Decons_CurtainWallSettings_NickName,
        Resources.Resources.AC_Decons_CurtainWallSettings_Description,
        Resources.Resources.AC_ARCHICAD,
        Resources.Resources.AC_Deconstruct_Settings
      )
    {
      mVersion = new GH_IO.Types.GH_Version (2, 0, 0);
    }

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
      // Sole input, index 0, read as Settings<CurtainWall> in SolveInstance.
      pManager.AddParameter (new PersistentParameters.Settings.CurtainWall {
        Name = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Decons_CurtainWall_Settings_Comp_IParam1_Description
      });
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
      // Output 0, Thickness, and output 1, Offset, are plain numbers copied from the settings
      // without unit conversion.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Thickness,
        NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Th,
        Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Nominal_Thickness_of_ARCHICAD_Curtain_Wall_System__Zones_and_joined_Walls_will_use_this_value___
      });

      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset,
        NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_O,
        Description = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Offset_of_the_Panel_s_centerline_from_the_Curtain_Wall_s_reference_line_,
      });

      // Output 2 is the layer and output 3 the home story; both take the settings values as they
      // are.
      pManager.AddParameter (new PersistentParameters.Attributes.Layer {
        Name = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Layer,
        NickName = Resources.Resources.CurtainWallSettingsComponent_RegisterInputParams_Ly,
        Description = Resources.Resources.AC_Decons_CW_Settings_Comp_Layer_Description
      });

      pManager.AddParameter (new Story {
        Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
        NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
        Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_CurtainWall_Description
      });

      // Outputs 4 to 7 are the ID string, then three integer codes emitted as raw integers with no
      // lookup.
      pManager.AddParameter (new Param_String {
        Name = Resources.Resources.AC_Settings_Comp_ID_Name,
        NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
        Description = Resources.Resources.AC_CurtainWall_Settings_Comp_ID_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
        NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
        Description = Resources.Resources.AC_CurtainWall_Settings_Comp_StructuralFunction_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_Position_Name,
        NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
        Description = Resources.Resources.AC_CurtainWall_Settings_Comp_Position_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
        NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
        Description = Resources.Resources.AC_CurtainWall_Settings_Comp_RenovationStatus_Description
      });
		}

		/// <summary>
		/// Copies the eight properties out in registration order, all without transformation.
		/// </summary>
		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
        // Null until GetData fills it. A missing input or an invalid settings value returns early
        // and leaves every output unset.
        Settings<CurtainWall> settingsWrapper = null;
        if (!dataAccess.GetData (0, ref settingsWrapper) || !settingsWrapper.IsValid) {
          return;
        }

        // Indices 0 to 7 here correspond one to one with the AddParameter calls above.
        dataAccess.SetData (0, settingsWrapper.Value.Thickness);
        dataAccess.SetData (1, settingsWrapper.Value.Offset);
        dataAccess.SetData (2, settingsWrapper.Value.Layer);
        dataAccess.SetData (3, settingsWrapper.Value.HomeStory);
        dataAccess.SetData (4, settingsWrapper.Value.Id);
        dataAccess.SetData (5, settingsWrapper.Value.StructuralFunction);
        dataAccess.SetData (6, settingsWrapper.Value.PositionCategory);
        dataAccess.SetData (7, settingsWrapper.Value.RenovationStatus);
			} catch (Exception e) {
        // Exceptions from data access become an error message on the component rather than
        // escaping the solution.
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
      }
		}

		/// <summary>
		/// A NullReferenceException from the version lookup is tolerated. The value it returns is
		/// never compared.
		/// </summary>
		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
      // Exceptions other than NullReferenceException are not caught, so they end Read before
      // base.Read runs. On the other two paths the base result is returned.
      try {
        // This key has to match Write exactly.
        reader.GetVersion ("AC_CurtainWallDeconstructSettingsComponent");
      } catch (NullReferenceException) {
        return base.Read (reader);
      }

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
      // The version entry precedes the base class's data in the chunk, under the key Read looks
      // up.
      writer.SetVersion ("AC_CurtainWallDeconstructSettingsComponent", mVersion);
      return base.Write (writer);
		}
	}
}
