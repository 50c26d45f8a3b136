/*
 * Unpacks one door settings value into seven outputs: library part name, sill height, anchor
 * point, ID, and three integer codes for structural function, position category and renovation
 * status. The output order set in RegisterOutputParams must match the SetData indices in
 * SolveInstance. A settings value without a library part yields a null name rather than an
 * exception. Read and Write add a 1.0.0 version entry around the base class's serialization.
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
	public class AC_Deconstruct_Door_Settings : AC_Deconstruct_SettingsComponent
	{
		/// <summary>
		/// Written by Write. Read fetches the stored version without comparing it to this 1.0.0
		/// value.
		/// </summary>
		readonly GH_IO.Types.GH_Version mVersion;

		protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Door_extract;
		/// <summary>
		/// Identifies the component type in saved definitions, so it must not change.
		/// </summary>
		public override Guid ComponentGuid => new Guid ("{873F2DDD-A23F-414A-8754-CA4786D0A13C}");

		public AC_Deconstruct_Door_Settings () : 
      base (
        Resources.Resources.AC_Decons_Door_Settings_Comp_Name,
        Resources.Resources.AC_Decons_Door_Settings_Comp_NickName,
        Resources.Resources.AC_Decons_Door_Settings_Comp_Description,
        Resources.Resources.AC_ARCHICAD,
        Resources.Resources.AC_Deconstruct_Settings
      )
    {
      mVersion = new GH_IO.Types.GH_Version (1, 0, 0);
    }

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
      // Access is set to item, so GetData at index 0 in SolveInstance receives one settings value
      // per solution.
      pManager.AddParameter (new PersistentParameters.Settings.Door {
        Name = Resources.Resources.AC_Door_Settings_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_Door_Settings_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Decons_Door_Settings_Comp_IParams1_Description,
        Access = GH_ParamAccess.item
      });
		}

		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
      // Output 0 is the library part's name as a string.
      pManager.AddParameter (new Param_String {
        Name = Resources.Resources.AC_GDL_Settings_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_GDL_Settings_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
      });

      // Output 1 is the sill height, copied as a number with no conversion.
      pManager.AddParameter (new Param_Number {
        Name = Resources.Resources.AC_Door_Settings_Comp_IParam1_Name,
        NickName = Resources.Resources.AC_Door_Settings_Comp_IParam1_NickName,
        Description = Resources.Resources.AC_Door_Settings_Comp_IParam1_Description
      });

      // Output 2 is the anchor point, emitted as a raw integer code.
      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Door_Settings_Comp_IParam2_Name,
        NickName = Resources.Resources.AC_Door_Settings_Comp_IParam2_NickName,
        Description = Resources.Resources.AC_Door_Settings_Comp_IParam2_Description,
      });

      // Outputs 3 to 6 are the ID string, then three integer codes passed through unchanged.
      pManager.AddParameter (new Param_String {
        Name = Resources.Resources.AC_Settings_Comp_ID_Name, 
        NickName = Resources.Resources.AC_Settings_Comp_ID_NickName, 
        Description = Resources.Resources.AC_Door_Settings_Comp_ID_Description, 
      });

      pManager.AddParameter (new Param_Integer {
         Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name, 
         NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName, 
         Description = Resources.Resources.AC_Door_Settings_Comp_StructuralFunction_Description,
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_Position_Name,
        NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
        Description = Resources.Resources.AC_Door_Settings_Comp_Position_Description
      });

      pManager.AddParameter (new Param_Integer {
        Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
        NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
        Description = Resources.Resources.AC_Door_Settings_Comp_RenovationStatus_Description
      });
		}

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
        // Null until GetData fills it. A failed read or an invalid value ends the run with no
        // outputs set.
        Settings<Door> settingsWrapper = null;
        if (!dataAccess.GetData (0, ref settingsWrapper) || !settingsWrapper.IsValid) {
          return;
        }

				// LibPart is checked first so that its Name is read only when a library part is
				// present; otherwise output 0 gets null.
				dataAccess.SetData (0, settingsWrapper.Value.LibPart != null ? settingsWrapper.Value.LibPart.Name : null);
				dataAccess.SetData (1, settingsWrapper.Value.SillHeight);
        dataAccess.SetData (2, settingsWrapper.Value.AnchorPoint);
        dataAccess.SetData (3, settingsWrapper.Value.Id);
        dataAccess.SetData (4, settingsWrapper.Value.StructuralFunction);
        dataAccess.SetData (5, settingsWrapper.Value.PositionCategory);
        dataAccess.SetData (6, settingsWrapper.Value.RenovationStatus);
			} catch (Exception e) {
        // Exceptions from data access are reported as an error message on the component.
        AddRuntimeMessage (GH_RuntimeMessageLevel.Error, e.Message);
      }
		}

		/// <summary>
		/// A NullReferenceException from the version lookup, meaning the key is absent, is
		/// tolerated. Any stored version is accepted.
		/// </summary>
		public override bool Read (GH_IO.Serialization.GH_IReader reader)
		{
      try {
        // The returned version is ignored. Only a NullReferenceException is caught, and any other
        // exception ends Read before the base data is read.
        reader.GetVersion ("AC_DoorSettingsDeconstructComponent");
      } catch (NullReferenceException) {
        return base.Read (reader);
      }

			return base.Read (reader);
		}

		public override bool Write (GH_IO.Serialization.GH_IWriter writer)
		{
      // Must use the same key as the GetVersion call in Read. The entry is written before the base
      // class's data.
      writer.SetVersion ("AC_DoorSettingsDeconstructComponent", mVersion);
      return base.Write (writer);
		}
	}
}
