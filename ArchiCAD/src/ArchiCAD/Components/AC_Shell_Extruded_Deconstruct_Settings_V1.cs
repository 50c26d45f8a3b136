/*
 * Takes one extruded-shell settings value and spreads its fields over the outputs, one per output,
 * in the index order RegisterOutputParams declares. It goes on only when the input both arrives
 * and reports IsValid. Three of the values are angles, and each one is converted independently
 * according to the degrees flag its own number output currently has. Exceptions are turned into an
 * error message on the component. Write records a version under a fixed key before the base state;
 * Read queries that key but returns base.Read whichever path it takes.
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
  /// Obsolete and hidden from the toolbar through Exposure; ComponentGuid still ties instances in
  /// existing definitions to this class.
  /// </summary>
  [Obsolete]
  public sealed class AC_Shell_Extruded_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
  {
    /// <summary>
    /// Set only in the constructor; Write stores it under the key Read queries, and nothing else
    /// reads it.
    /// </summary>
    private readonly GH_Version mVersion;
    protected override Bitmap Icon => Res.ImageResources.Settings_ExtrudedShell_extract;
    /// <summary>
    /// Saved definitions refer to this component by this GUID, so it must not change while those
    /// files are expected to load it.
    /// </summary>
    public override Guid ComponentGuid => new("{1A870D48-279D-40A4-9428-E86A4B4364DE}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    /// <summary>
    /// The five resource strings go to the base constructor, the first three being this component's
    /// name, nickname and description entries.
    /// </summary>
    public AC_Shell_Extruded_Deconstruct_Settings_V1() : base (Res.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Name, Res.Resources.AC_Decons_Shell_Extruded_Settings_Comp_NickName, Res.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Description, Res.Resources.AC_ARCHICAD, Res.Resources.AC_Deconstruct_Settings)
    {
      mVersion = new GH_Version(1, 0, 0);
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Sole input at index 0, the one SolveInstance fetches with GetData.
      pManager.AddParameter(new Param.Settings.Shell_Extruded() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName, Description = Res.Resources.AC_Decons_Shell_Settings_Comp_IParams1_Description });
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // SolveInstance addresses these outputs purely by position, so the registration order here
      // must match the SetData indices there exactly.
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Decons_Settings_Comp_Structure_Name, NickName = Res.Resources.AC_Decons_Settings_Comp_Structure_NickName, Description = Res.Resources.AC_Decons_Shell_Settings_Comp_Structure_Description });
      pManager.AddParameter(new Attributes.BuildingMaterial() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description });
      pManager.AddParameter(new Attributes.Composite() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description });
      // Indices 4, 5 and 6 are all angle number parameters starting in degrees; SolveInstance
      // casts each of them to Param_Number, so changing their type or position breaks the casts.
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Param_Number() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName, Description = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description, AngleParameter = true, UseDegrees = true });
      pManager.AddParameter(new Attributes.Layer() { Name = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name, NickName = Res.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName, Description = Res.Resources.AC_Decons_Shell_Extruded_Settings_Comp_Basic_OParam7_Description });
      pManager.AddParameter(new Param.Story() { Name = Res.Resources.AC_Elem_Settings_Comp_StoryItem_Name, NickName = Res.Resources.AC_Elem_Settings_Comp_StoryItem_NickName, Description = Res.Resources.AC_Elem_Settings_Comp_StoryItem_ExtrudedShell_Description });
      pManager.AddParameter(new Param_String() { Name = Res.Resources.AC_Settings_Comp_ID_Name, NickName = Res.Resources.AC_Settings_Comp_ID_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_ID_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_StructuralFunction_Name, NickName = Res.Resources.AC_Settings_Comp_StructuralFunction_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_Position_Name, NickName = Res.Resources.AC_Settings_Comp_Position_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_Position_Description });
      pManager.AddParameter(new Param_Integer() { Name = Res.Resources.AC_Settings_Comp_RenovationStatus_Name, NickName = Res.Resources.AC_Settings_Comp_RenovationStatus_NickName, Description = Res.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description });
      // Index 13 is declared, but SolveInstance never writes it, so it carries no data; the Blank
      // message added after a successful read accompanies this.
      pManager.AddParameter(new PersistentParams.AC_Property_Settings() { Name = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Name, NickName = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName, Description = Res.Resources.AC_Settings_Comp_PropertySettings_IParam_Description });
    }

    /// <summary>
    /// Fills outputs 0 to 12 from the settings value; when the input is missing or invalid, every
    /// output stays unset and no message appears.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess dataAccess)
    {
      try
      {
        Types.Settings<Settings.Shell_Extruded> setting = null;
        // The && stops early: if GetData fails, setting can still be null, and IsValid is then
        // never evaluated, so it is never called on a null reference.
        if(dataAccess.GetData(0, ref setting) && setting.IsValid)
        {
          dataAccess.SetData(0, setting.Value.ModelTypeName);
          dataAccess.SetData(1, setting.Value.BuildingMaterial);
          dataAccess.SetData(2, setting.Value.Composite);
          dataAccess.SetData(3, setting.Value.Thickness);
          // The tilt and distortion angles on indices 4 to 6 each check their own output's
          // UseDegrees, so one can come out converted through AC_Utility.Math.ToDegrees while
          // another is output as stored.
          dataAccess.SetData(4, ((Param_Number)Params.Output[4]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.BegPlaneTilt) : setting.Value.BegPlaneTilt);
          dataAccess.SetData(5, ((Param_Number)Params.Output[5]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.DistortionAng) : setting.Value.DistortionAng);
          dataAccess.SetData(6, ((Param_Number)Params.Output[6]).UseDegrees ? AC_Utility.Math.ToDegrees(setting.Value.EndPlaneTilt) : setting.Value.EndPlaneTilt);
          dataAccess.SetData(7, setting.Value.Layer);
          dataAccess.SetData(8, setting.Value.HomeStory);
          dataAccess.SetData(9, setting.Value.Id);
          dataAccess.SetData(10, setting.Value.StructuralFunction);
          dataAccess.SetData(11, setting.Value.PositionCategory);
          dataAccess.SetData(12, setting.Value.RenovationStatus);
          // Shown at Blank level after every successful read, without changing the component to a
          // warning or error state.
          this.AddRuntimeMessage(GH_RuntimeMessageLevel.Blank, Res.Resources.Warning_PropertySettingsOutputRemoved);
        }
      }
      catch (Exception e)
      {
        // Any failure in the block above, such as an invalid cast of an angle output, is reported
        // as an error message with the exception's text instead of propagating.
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
      }
    }

    /// <summary>
    /// The value from GetVersion is never kept, so both the normal and the catch path end in
    /// base.Read and return its result.
    /// </summary>
    public override bool Read(GH_IReader reader)
    {
      try
      {
        // The version key must match the one written in Write; if reading it throws a
        // NullReferenceException, the base data is still read.
        reader.GetVersion("AC_Shell_ExtrudedDeconsSettingsComponent");
      }
      catch(NullReferenceException)
      {
        return base.Read(reader);
      }

      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      // The key has to stay identical to the one in Read, and this call happens before the base
      // state is written.
      writer.SetVersion("AC_Shell_ExtrudedDeconsSettingsComponent", mVersion);
      return base.Write(writer);
    }
  }
}
