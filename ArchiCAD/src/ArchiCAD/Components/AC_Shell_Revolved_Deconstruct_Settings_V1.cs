/*
 * Takes one revolved-shell settings value and writes its fields to the outputs, one per output, in
 * the index order RegisterOutputParams sets up. It proceeds only when the input arrives and
 * reports IsValid. Two of the values are angles, each converted or left as stored according to the
 * degrees flag its own number output currently has. Exceptions end the solve as an error message.
 * Write saves a version under a fixed key before the base state; Read queries that key, and either
 * of its paths returns base.Read.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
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
  /// Carries the Obsolete attribute and hidden exposure, so the component is kept off the toolbar;
  /// ComponentGuid still links existing instances to this class.
  /// </summary>
  [Obsolete]
  public sealed class AC_Shell_Revolved_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
  {
    /// <summary>
    /// Assigned only in the constructor and persisted by Write under the key Read looks up.
    /// </summary>
    private readonly GH_Version mVersion;
    protected override Bitmap Icon => Res.ImageResources.Settings_RevolvedShell_General_extract;
    /// <summary>
    /// Saved definitions reference this component through this GUID; altering it stops them from
    /// resolving to this class.
    /// </summary>
    public override Guid ComponentGuid => new("{B1BBC3CB-94D6-4F5C-ACE5-3543FDFCE8ED}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    /// <summary>
    /// Five resource strings go to the base constructor; the third is the description entry for the
    /// revolved-shell component.
    /// </summary>
    public AC_Shell_Revolved_Deconstruct_Settings_V1() : base (Res.Resources.AC_Decons_Shell_Revolved_Settings_Comp_Name, Res.Resources.AC_Decons_Shell_Revolved_Settings_Comp_NickName, Res.Resources.AC_Decons_Shell_Revolved_Settings_Comp_General_Description, Res.Resources.AC_ARCHICAD, Res.Resources.AC_Deconstruct_Settings)
    {
      mVersion = new GH_Version(1, 0, 0);
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Single input, index 0, read by SolveInstance.
      pManager.AddParameter(new Param.Settings.Shell_Revolved() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName, Description = Res.Resources.AC_Decons_Shell_Settings_Comp_IParams1_Description });
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Positions here are fixed by SolveInstance's SetData indices, so inserting or reordering an
      // output misroutes every later value.
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Decons_Settings_Comp_Structure_Name, NickName = Res.Resources.AC_Decons_Settings_Comp_Structure_NickName, Description = Res.Resources.AC_Decons_Shell_Settings_Comp_Structure_Description });
      pManager.AddParameter(new Attributes.BuildingMaterial() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName, Description = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description });
      pManager.AddParameter(new Attributes.Composite() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName, Description = Res.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName, Description = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description });
      // Indices 4 and 5 are angle number parameters starting in degrees, and SolveInstance casts
      // both to Param_Number, so they must keep that type and position.
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName, Description = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName, Description = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Attributes.Layer() { Name = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name, NickName = Res.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName, Description = Res.Resources.AC_Decons_Shell_Revolved_Settings_Comp_Basic_OParam6_Description });
      pManager.AddParameter(new Param.Story() { Name = Res.Resources.AC_Elem_Settings_Comp_StoryItem_Name, NickName = Res.Resources.AC_Elem_Settings_Comp_StoryItem_NickName, Description = Res.Resources.AC_Elem_Settings_Comp_StoryItem_RevolvedShell_Description });
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Settings_Comp_ID_Name, NickName = Res.Resources.AC_Settings_Comp_ID_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_ID_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = Res.Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_Position_Name, NickName = Res.Resources.AC_Settings_Comp_Position_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_Position_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Res.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description });
      // Index 12 is registered, but SolveInstance never writes it, so it stays empty alongside the
      // Blank message added on each successful read.
      pManager.AddParameter(new PersistentParams.AC_Property_Settings() { Name = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Description });
    }

    /// <summary>
    /// Writes outputs 0 to 11 from the settings value; a missing or invalid input leaves all
    /// outputs unset and adds no message.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess dataAccess)
    {
      try
      {
        Types.Settings<Settings.Shell_Revolved> setting = null;
        // Short-circuiting keeps IsValid from being called when GetData fails and setting may
        // still be null.
        if(dataAccess.GetData(0, ref setting) && setting.IsValid)
        {
          dataAccess.SetData(0, setting.Value.ModelTypeName);
          dataAccess.SetData(1, setting.Value.BuildingMaterial);
          dataAccess.SetData(2, setting.Value.Composite);
          dataAccess.SetData(3, setting.Value.Thickness);
          // RevAng and DistortionAng on indices 4 and 5 each follow their own output's UseDegrees
          // flag, so either can go through AC_Utility.Math.ToDegrees or be output as stored,
          // independently of the other.
          dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.RevAng) : setting.Value.RevAng);
          dataAccess.SetData(5, ((Param_Number)Params.Output[5]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.DistortionAng) : setting.Value.DistortionAng);
          dataAccess.SetData(6, setting.Value.Layer);
          dataAccess.SetData(7, setting.Value.HomeStory);
          dataAccess.SetData(8, setting.Value.Id);
          dataAccess.SetData(9, setting.Value.StructuralFunction);
          dataAccess.SetData(10, setting.Value.PositionCategory);
          dataAccess.SetData(11, setting.Value.RenovationStatus);
          // Appears at Blank level after every successful read and leaves the component's state as
          // it was.
          this.AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, Res.Resources.Warning_PropertySettingsOutputRemoved);
        }
      }
      catch (Exception e)
      {
        // Reports any exception from the block above, including a failed Param_Number cast, as an
        // error message with its text.
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
      }
    }

    /// <summary>
    /// GetVersion's result is not kept; the normal path and the catch path both return base.Read.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      try
      {
        // The key must equal the one written in Write; after a NullReferenceException here the base
        // data is still read.
        reader.GetVersion("AC_Shell_RevolvedDeconsSettingsComponent");
      }
      catch(NullReferenceException)
      {
        return base.Read(reader);
      }

      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      // The key must match the one Read queries exactly, and the version is written before the
      // base state.
      writer.SetVersion("AC_Shell_RevolvedDeconsSettingsComponent", mVersion);
      return base.Write(writer);
    }
  }
}
