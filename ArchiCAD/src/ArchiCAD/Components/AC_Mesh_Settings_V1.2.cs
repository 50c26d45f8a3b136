/*
 * Obsolete Grasshopper component that describes ARCHICAD mesh settings and saves itself in format
 * version 1. AC_SettingsComponent builds the parameters, and this class adds the identity and the
 * icon. After a successful base load, it re-applies names, nicknames and descriptions to nine
 * inputs and one output. Write stamps the version under the key AC_MeshSettingsComponent before
 * the base data. Read checks that key only after base.Read succeeds, accepts major 1 and throws
 * for any other major.
 */
using System;
using ArchiCAD.Base;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace ArchiCAD.Components
{
  using Resources = ArchiCAD.Resources.Resources;

  /// <summary>
  /// Defines a settings of ARCHICAD elements.
  /// </summary>
  [Obsolete]
	public sealed class AC_Mesh_Settings_V1 : AC_SettingsComponent
	{
    /// <summary>
    /// Initializes a new instance of the <see cref="AC_Mesh_Settings_V1"/> class.
    /// </summary>
    public AC_Mesh_Settings_V1()
			: base(Resources.AC_Mesh_Settings_Comp_Name, Resources.AC_Mesh_Settings_Comp_NickName, Resources.AC_Mesh_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings)
		{
			// Write stores this value under AC_MeshSettingsComponent. AC_Mesh_Settings writes
			// 2.0.0 under the same key, and Read in this class rejects major 2.
			mVersion = new GH_Version(1, 0, 0);
		}

    /// <summary>
    /// Gets the GUID id of this component.
    /// </summary>
		public override Guid ComponentGuid
		{
			get
			{
      	// Saved documents use this fixed id to find this component, so it must stay unchanged; it
      	// differs from the AC_Mesh_Settings id.
      	return new Guid("A8026C68-6CED-4B52-816B-C67B0E74AB7D");
			}
		}

		/// <summary>
    /// Gets the Bitmap icon of this component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
		{
			get
			{
				// Uses the same image as AC_Mesh_Settings.
				return ArchiCAD.Resources.ImageResources.Settings_Mesh_General;
			}
		}

		/// <summary>
    /// Updates the component from a storage medium.
    /// </summary>
    /// <param name="reader">Serialization doc.</param>
    /// <returns>True on success, false on failure.</returns>
    public override bool Read(GH_IReader reader)
	  {
	    // The base data is read first, so a base failure returns false before the version key is
	    // looked at.
	    if (! base.Read(reader)) return false;

	    try
	    {
        // Major 1 relabels the parameters; any other major reaches the default branch and throws.
        switch (reader.GetVersion("AC_MeshSettingsComponent").major)
				{
					case 1:
					{
            // The labels come from the current resources, not from the file. Each nickname is the
            // full name when the canvas is set to show full names, and the short nickname
            // otherwise.
            Params.Input[0].Name = Resources.AC_Mesh_Settings_Comp_IParam1_Name;
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Settings_Comp_IParam1_Name : Resources.AC_Mesh_Settings_Comp_IParam1_NickName;
            Params.Input[0].Description = Resources.AC_Mesh_Settings_Comp_IParam1_Description;
            Params.Input[1].Name = Resources.AC_Mesh_Settings_Comp_IParam2_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Settings_Comp_IParam2_Name : Resources.AC_Mesh_Settings_Comp_IParam2_NickName;
            Params.Input[1].Description = Resources.AC_Mesh_Settings_Comp_IParam2_Description;
            Params.Input[2].Name = Resources.AC_Mesh_Settings_Comp_IParam3_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Settings_Comp_IParam3_Name : Resources.AC_Mesh_Settings_Comp_IParam3_NickName;
            Params.Input[2].Description = Resources.AC_Mesh_Settings_Comp_IParam3_Description;
            Params.Input[3].Name = Resources.AC_Mesh_Settings_Comp_IParam4_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Settings_Comp_IParam4_Name : Resources.AC_Mesh_Settings_Comp_IParam4_NickName;
            Params.Input[3].Description = Resources.AC_Mesh_Settings_Comp_IParam4_Description;

            // Indices 4 to 8 get the shared settings labels in this order: ID, structural
            // function, position, renovation status and property settings. Inputs 4 to 7 get
            // mesh-specific descriptions. The labels are assigned by position, so this order must
            // match the order of the inputs.
            Params.Input[4].Name = Resources.AC_Settings_Comp_ID_Name;
            Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_ID_Name : Resources.AC_Settings_Comp_ID_NickName;
            Params.Input[4].Description = Resources.AC_Mesh_Settings_Comp_ID_Description;
            Params.Input[5].Name = Resources.AC_Settings_Comp_StructuralFunction_Name;
            Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.AC_Settings_Comp_StructuralFunction_NickName;
            Params.Input[5].Description = Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description;
            Params.Input[6].Name = Resources.AC_Settings_Comp_Position_Name;
            Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_Position_Name : Resources.AC_Settings_Comp_Position_NickName;
            Params.Input[6].Description = Resources.AC_Mesh_Settings_Comp_Position_Description;
            Params.Input[7].Name = Resources.AC_Settings_Comp_RenovationStatus_Name;
            Params.Input[7].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.AC_Settings_Comp_RenovationStatus_NickName;
            Params.Input[7].Description = Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description;
            Params.Input[8].Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
            Params.Input[8].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
            Params.Input[8].Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description;

            // The component's single output is relabelled the same way.
            Params.Output[0].Name = Resources.AC_Mesh_Settings_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Mesh_Settings_Comp_OParam1_Name : Resources.AC_Mesh_Settings_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.AC_Mesh_Settings_Comp_OParam1_Description;
					}
						break;
					default:
						// The catch below only swallows NullReferenceException, so this exception
						// escapes Read; a file stamped 2.0.0 makes the load throw instead of
						// returning.
						throw new NotSupportedException();
				}
	    }
	    catch(Exception e) { if (e.GetType() != typeof(NullReferenceException)) throw; }
		
	    // Also reached after a NullReferenceException is swallowed partway through the
	    // relabelling, which leaves the labels after that point unchanged.
	    return true;
	  }

    /// <summary>
    /// Writes the component to a storage medium.
    /// </summary>
    /// <param name="writer">Serialization doc.</param>
    /// <returns>True on success, false on failure.</returns>
    public override bool Write(GH_IWriter writer)
	  {
	    // Stamps 1.0.0, the only major that Read in this class accepts.
	    writer.SetVersion("AC_MeshSettingsComponent", mVersion);
	    // Whatever the base write returns is passed straight back.
	    return base.Write(writer);
	  }
	}
}
