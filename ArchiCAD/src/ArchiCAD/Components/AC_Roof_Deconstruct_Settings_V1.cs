/*
 * Takes one roof settings value on the single input and copies its fields onto the outputs, one
 * field per output. RegisterOutputParams declares the outputs in the same index order that
 * SolveInstance writes them. The edge angle is the only value that may be converted, depending on
 * the degrees flag its number output currently has. Any exception during solving becomes an error
 * message on the component instead of escaping. Write stores a version under a fixed key ahead of
 * the base state, and Read looks that key up and then hands off to base.Read on both of its paths.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using System;
using System.Drawing;
using Types = ArchiCAD.Types;
using Attributes = ArchiCAD.PersistentParameters.Attributes;
using Param = ArchiCAD.PersistentParameters;
using Res = ArchiCAD.Resources;
using Settings = ArchiCAD.Model.Settings;

namespace ArchiCAD.Components
{
  /// <summary>
  /// Marked Obsolete and, through Exposure, hidden from the component toolbar; instances already
  /// placed in definitions are still matched to this class through ComponentGuid.
  /// </summary>
  [Obsolete]
  public sealed class AC_Roof_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
  {
    /// <summary>
    /// Version tag assigned once in the constructor and written by Write under the same key that
    /// Read looks up.
    /// </summary>
    private readonly GH_Version mVersion;
    protected override Bitmap Icon => Res.ImageResources.Settings_Roof_extract;
    /// <summary>
    /// Grasshopper matches saved instances to this component by this GUID, so changing it leaves
    /// instances in existing files unmatched.
    /// </summary>
    public override Guid ComponentGuid => new("{EE5BBB68-5384-4E3E-B37B-BE63D87C512A}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    /// <summary>
    /// Passes five resource strings to the base constructor; the first three are this component's
    /// name, nickname and description entries.
    /// </summary>
    public AC_Roof_Deconstruct_Settings_V1() : base (Res.Resources.AC_Decons_Roof_Settings_Comp_Name, Res.Resources.AC_Decons_Roof_Settings_Comp_NickName, Res.Resources.AC_Decons_Roof_Settings_Comp_Description, Res.Resources.AC_ARCHICAD, Res.Resources.AC_Deconstruct_Settings)
    {
      // Fixed at 1.0.0; Read never compares against it, so it only matters as the value Write
      // records.
      mVersion = new GH_Version(1, 0, 0);
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // The single input, index 0, is the only one SolveInstance reads.
      pManager.AddParameter(new Param.Settings.Roof()
        { Name = Res.Resources.AC_Roof_Settings_Comp_Basic_OParam1_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Basic_OParam1_NickName, Description = Res.Resources.AC_Decons_Roof_Settings_Comp_IParams1_Description });
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Output order here is the contract with SolveInstance, which writes by index: moving or
      // inserting an output shifts every later SetData onto the wrong parameter.
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Decons_Settings_Comp_Structure_Name, NickName = Res.Resources.AC_Decons_Settings_Comp_Structure_NickName, Description = Res.Resources.AC_Decons_Roof_Settings_Comp_Structure_Description });
      pManager.AddParameter(new Attributes.BuildingMaterial() { Name = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam1_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Description });
      pManager.AddParameter(new Attributes.Composite() { Name = Res.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Composite_IParam1_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Description });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam2_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Description });
      // Index 4 must stay a Param_Number because SolveInstance casts Params.Output[4] to read its
      // UseDegrees flag; it starts with degrees on, but the flag can be switched on the parameter.
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam3_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Attributes.Layer() { Name = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam4_Name, NickName = Res.Resources.AC_Roof_Settings_Comp_Basic_IParam4_NickName, Description = Res.Resources.AC_Decons_Roof_Settings_Comp_Basic_OParam4_Description });
      pManager.AddParameter(new Param.Story() { Name = Res.Resources.AC_Elem_Settings_Comp_StoryItem_Name, NickName = Res.Resources.AC_Elem_Settings_Comp_StoryItem_NickName, Description = Res.Resources.AC_Elem_Settings_Comp_StoryItem_Roof_Description });
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Settings_Comp_ID_Name, NickName = Res.Resources.AC_Settings_Comp_ID_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_ID_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = Res.Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_StructuralFunction_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_Position_Name, NickName = Res.Resources.AC_Settings_Comp_Position_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_Position_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Res.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Res.Resources.AC_Roof_Settings_Comp_RenovationStatus_Description });
      // Index 11 is registered, but SolveInstance sets nothing on it, so it stays empty while the
      // component shows the property-settings message.
      pManager.AddParameter(new PersistentParams.AC_Property_Settings() { Name = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Description });
    }

    /// <summary>
    /// Reads the settings, then fills outputs 0 through 10 in registration order; with no value on
    /// the input every output is left unset.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess dataAccess)
    {
      try
      {
        Types.Settings<Settings.Roof> setting = null;
        // Only the success of GetData is tested before setting.Value is read; on failure nothing
        // is output and no message is added.
        if(dataAccess.GetData(0, ref setting))
        {
          dataAccess.SetData(0, setting.Value.RoofTypeName);
          dataAccess.SetData(1, setting.Value.BuildingMaterial);
          dataAccess.SetData(2, setting.Value.Composite);
          dataAccess.SetData(3, setting.Value.Thickness);
          // The degrees flag is read anew on each solve: when set, EdgeAngle goes through
          // AC_Utility.Math.ToDegrees, otherwise it is output as stored. If index 4 were not a
          // Param_Number the cast would throw and the catch below would report it.
          dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.EdgeAngle) : setting.Value.EdgeAngle);
          dataAccess.SetData(5, setting.Value.Layer);
          dataAccess.SetData(6, setting.Value.HomeStory);
          dataAccess.SetData(7, setting.Value.Id);
          dataAccess.SetData(8, setting.Value.StructuralFunction);
          dataAccess.SetData(9, setting.Value.PositionCategory);
          dataAccess.SetData(10, setting.Value.RenovationStatus);
          // Added on every successful read, at Blank level, so it shows on the component without
          // turning it into a warning or an error.
          this.AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, Res.Resources.Warning_PropertySettingsOutputRemoved);
        }
      }
      catch (Exception e)
      {
        // Any exception while reading or setting data, including a failed cast above, ends the
        // solve here as an error message carrying the exception's text.
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
      }
    }

    /// <summary>
    /// The version returned by GetVersion is discarded; both exits return base.Read, so the outcome
    /// depends on the base class alone.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      try
      {
        // The version key read here must match the key written in Write.
        reader.GetVersion("AC_RoofDeconsSettingsComponent");
      }
      catch(NullReferenceException)
      {
        // Reaching this catch (older files) still restores the base state.
        return base.Read(reader);
      }

      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      // Must stay ahead of base.Write and use a key identical to the one in Read; renaming it on
      // one side only makes Read miss the key.
      writer.SetVersion("AC_RoofDeconsSettingsComponent", mVersion);
      return base.Write(writer);
    }
  }
}
