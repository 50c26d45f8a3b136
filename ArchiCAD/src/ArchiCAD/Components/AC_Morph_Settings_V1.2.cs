/*
 * Obsolete Grasshopper component that describes ARCHICAD Morph settings and saves itself in format
 * version 1. AC_SettingsComponent provides the parameters and the base serialization. When a
 * major-1 file loads, this class re-applies labels to seven inputs and one output. Write puts the
 * version under AC_MorphSettingsComponent before the base data. Read consults that key only after
 * base.Read succeeds and throws NotSupportedException for any major other than 1.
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

namespace ArchiCAD.Components
{
  using Resources = ArchiCAD.Resources.Resources;

  /// <summary>
  /// Defines a settings of ARCHICAD Morph.
  /// </summary>
	[Obsolete]
	public sealed class AC_Morph_Settings_V1 : AC_SettingsComponent
	{
    /// <summary>
    /// Initializes a new instance of the <see cref="AC_Morph_Settings_V1"/> class.
    /// </summary>
    public AC_Morph_Settings_V1()
			: base(Resources.AC_MorphSettings_TypeDescription_Morph_Settings, Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet, Resources.AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph, Resources.AC_ARCHICAD, Resources.AC_Settings)
		{
       // AC_Morph_Settings stores 2.0.0 under the same AC_MorphSettingsComponent key, and this
       // Read rejects that major.
       mVersion = new GH_Version(1, 0, 0);
		}

    /// <summary>
    /// Gets the GUID id of this component.
    /// </summary>
    public override Guid ComponentGuid
		{
			// Saved documents use this fixed id to find this component, so changing it stops them
			// loading it; it differs from the AC_Morph_Settings id.
			get { return new Guid("{9BDA298E-8F89-4604-8962-A2295A50BDC7}"); }
		}
		
    /// <summary>
    /// Gets the Bitmap icon of this component.
    /// </summary>
		protected override System.Drawing.Bitmap Icon { get { return ArchiCAD.Resources.ImageResources.MorphSettings; } }

    /// <summary>
    /// Updates the component from a storage medium.
    /// </summary>
    /// <param name="reader">Serialization doc.</param>
    /// <returns>True on success, false on failure.</returns>
    public override bool Read(GH_IReader reader)
	  {
	    // If the base fails to read, the method returns false and no relabelling happens.
	    if (! base.Read(reader)) return false;

	    try
	    {
        // Only major 1 is handled. For example, a stamp of 2 goes to the default branch and
        // throws.
        switch (reader.GetVersion("AC_MorphSettingsComponent").major)
				{
					case 1:
					{
            // Inputs 0 and 1 carry the Morph-specific labels. Each nickname switches between the
            // full name and the short form according to the canvas full-names setting.
            Params.Input[0].Name = Resources.AC_Morph_Settings_Comp_IParam1_Name;
            Params.Input[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Morph_Settings_Comp_IParam1_Name : Resources.AC_Morph_Settings_Comp_IParam1_NickName;
            Params.Input[0].Description = Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph;
            Params.Input[1].Name = Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer : Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly;
            Params.Input[1].Description = Resources.AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_generated_onto_this_Layer;

            // Inputs 2 to 6 take the shared ID, structural function, position, renovation status
            // and property settings labels. Inputs 2 to 5 get Morph-specific descriptions. The
            // labels are assigned by index, so the input order must stay as it is.
            Params.Input[2].Name = Resources.AC_Settings_Comp_ID_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_ID_Name : Resources.AC_Settings_Comp_ID_NickName;
            Params.Input[2].Description = Resources.AC_Morph_Settings_Comp_ID_Description;
            Params.Input[3].Name = Resources.AC_Settings_Comp_StructuralFunction_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_StructuralFunction_Name : Resources.AC_Settings_Comp_StructuralFunction_NickName;
            Params.Input[3].Description = Resources.AC_Morph_Settings_Comp_StructuralFunction_Description;
            Params.Input[4].Name = Resources.AC_Settings_Comp_Position_Name;
            Params.Input[4].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_Position_Name : Resources.AC_Settings_Comp_Position_NickName;
            Params.Input[4].Description = Resources.AC_Morph_Settings_Comp_Position_Description;
            Params.Input[5].Name = Resources.AC_Settings_Comp_RenovationStatus_Name;
            Params.Input[5].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_RenovationStatus_Name : Resources.AC_Settings_Comp_RenovationStatus_NickName;
            Params.Input[5].Description = Resources.AC_Morph_Settings_Comp_RenovationStatus_Description;
            Params.Input[6].Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
            Params.Input[6].NickName = CentralSettings.CanvasFullNames ? Resources.AC_Settings_Comp_PropertySettings_IParam_Name : Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
            Params.Input[6].Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description;

            // The name and nickname of output 0 come from the Morph settings type description and
            // its short form.
            Params.Output[0].Name = Resources.AC_MorphSettings_TypeDescription_Morph_Settings;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.AC_MorphSettings_TypeDescription_Morph_Settings : Resources.AC_MorphSettingsComponent_RegisterOutputParams_S;
            Params.Output[0].Description = Resources.AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings;
					}
						break;
					default:
						// This escapes the catch, because only NullReferenceException is swallowed
						// there.
						throw new NotSupportedException();
				}
	    }
	    catch(Exception e) { if (e.GetType() != typeof(NullReferenceException)) throw; }
		
	    // True also follows a swallowed NullReferenceException, so a partly relabelled component
	    // still counts as loaded.
	    return true;
	  }
		
    /// <summary>
    /// Writes the component to a storage medium.
    /// </summary>
    /// <param name="writer">Serialization doc.</param>
    /// <returns>True on success, false on failure.</returns>
    public override bool Write(GH_IWriter writer)
	  {
	    // Writes the 1.0.0 stamp that Read expects.
	    writer.SetVersion("AC_MorphSettingsComponent", mVersion);
	    // Returns the base write result unchanged.
	    return base.Write(writer);
	  }
	}
}
