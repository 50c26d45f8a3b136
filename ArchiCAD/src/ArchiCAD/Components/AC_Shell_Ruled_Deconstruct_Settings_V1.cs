/*
 * Reads one ruled shell settings value from the single input and copies its fields out to separate
 * outputs: type name, building material, composite, thickness, smooth flag, layer, story, ID,
 * structural function, position and renovation status. RegisterOutputParams fixes the output
 * order, and SolveInstance writes to those outputs by index, so the two lists must stay aligned;
 * inserting or moving an output shifts every later index. Write stamps a version 1.0.0 entry under
 * a fixed key, and Read refuses any stored component that lacks that key before handing the rest
 * to the base class. The component is hidden from the toolbar and marked obsolete.
 */
using ArchiCAD.Types;
using Grasshopper.Kernel;

namespace ArchiCAD.Components;
/// <summary>
///     AC_Shell_Ruled_Deconstruct_Settings_V1 node.
/// </summary>
[System.Obsolete]
public sealed class AC_Shell_Ruled_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
{
  /// <summary>
  /// Readonly and set to 1.0.0 in the constructor, so every saved copy carries the same version;
  /// Read never compares against it and only checks that the entry exists.
  /// </summary>
  private readonly GH_IO.Types.GH_Version mVersion;

  /// <summary>
  ///     Icon of the component.
  /// </summary>
  protected override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Settings_RuledShell_extract;

  /// <summary>
  /// Grasshopper matches saved components to classes by this GUID, so changing it would stop
  /// existing documents from finding this component.
  /// </summary>
  public override System.Guid ComponentGuid => new System.Guid("{1999BB34-B508-4E1E-B4C3-8E0B492410FD}");

  /// <summary>
  /// Hidden keeps the component off the toolbar, so it is not offered for new use.
  /// </summary>
  public override GH_Exposure Exposure => GH_Exposure.hidden;

  public AC_Shell_Ruled_Deconstruct_Settings_V1() : base(ArchiCAD.Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_Name,
    ArchiCAD.Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_NickName,
    ArchiCAD.Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_General_Description, ArchiCAD.Resources.Resources.AC_ARCHICAD,
    ArchiCAD.Resources.Resources.AC_Deconstruct_Settings)
  {
    // Only Write uses this value, under the same key that Read looks up.
    mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
  }

  /// <summary>
  ///     Registers all the input parameters for this component.
  /// </summary>
  protected override void RegisterInputParams(GH_InputParamManager pManager)
  {
    // The single input at index 0, which SolveInstance reads with GetData(0, ...).
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Shell_Ruled()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Shell_Settings_Comp_IParams1_Description
    });
  }

  /// <summary>
  ///     Registers all the output parameters for this component.
  /// </summary>
  protected override void RegisterOutputParams(GH_OutputParamManager pManager)
  {
    // Output index 0, filled with ModelTypeName; each later AddParameter takes the next index,
    // ending at 11 for the property settings output.
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
    {
      Name = ArchiCAD.Resources.Resources.AC_Decons_Settings_Comp_Structure_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Decons_Settings_Comp_Structure_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Shell_Settings_Comp_Structure_Description
    });
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description
    });
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Composite()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description
    });
    // Index 3, a plain number that receives Thickness as stored, with no unit conversion.
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description
    });
    // Index 4, receiving IsSmoothMethod.
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Boolean()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description
    });
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Shell_Ruled_Settings_Comp_Basic_OParam5_Description
    });
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Story()
    {
      Name = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description
    });
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_ID_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_ID_Description
    });
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description
    });
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_Position_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_Position_Description
    });
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description
    });
    // Index 11 is the only output SolveInstance never writes; each successful solve adds a Remark
    // instead.
    pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Property_Settings()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description
    });
  }

  /// <summary>
  ///     This is the method that actually does the work.
  /// </summary>
  /// <param name="dataAccess"> The DA object can be used to retrieve data from input parameters and 
  /// to store data in output parameters. </param>
  protected override void SolveInstance(IGH_DataAccess dataAccess)
  {
    try
    {
      // Stays null when GetData finds no data; the || short-circuit then returns before IsValid is
      // read, so nothing is dereferenced.
      Settings<Model.Settings.Shell_Ruled> settings = null;
      // On either early return no output is set and no Remark is added, so an invalid settings
      // value gives an empty solve rather than an error.
      if(!dataAccess.GetData(0, ref settings) || !settings.IsValid)
        return;

      // The indices below must match the registration order; for example, the layer goes to 5
      // because it is the sixth output added.
      dataAccess.SetData(0, settings.Value.ModelTypeName);
      dataAccess.SetData(1, settings.Value.BuildingMaterial);
      dataAccess.SetData(2, settings.Value.Composite);
      dataAccess.SetData(3, settings.Value.Thickness);
      dataAccess.SetData(4, settings.Value.IsSmoothMethod);
      dataAccess.SetData(5, settings.Value.Layer);
      dataAccess.SetData(6, settings.Value.HomeStory);
      dataAccess.SetData(7, settings.Value.Id);
      dataAccess.SetData(8, settings.Value.StructuralFunction);
      dataAccess.SetData(9, settings.Value.PositionCategory);
      dataAccess.SetData(10, settings.Value.RenovationStatus);

      // Reached only after all eleven outputs are set, so the remark appears only on a completed
      // solve.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, ArchiCAD.Resources.Resources.Warning_PropertySettingsOutputRemoved);
    }
    catch (System.Exception ex)
    {
      // Any exception from reading settings.Value or from SetData lands here and is shown as an
      // Error carrying only the exception message.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
      return;
    }
  }

  /// <summary>
  ///     This is used to read back the component version
  /// </summary>
  /// <param name="reader"> The reader object read from the document </param>
  /// <returns> Did the read operation succeed? </returns>
  public override bool Read(GH_IO.Serialization.GH_IReader reader)
  {
    try
    {
      // The key must equal the one Write uses; if the two diverge, every saved copy fails here and
      // Read returns false.
      reader.GetVersion("AC_Shell_RuledDeconsSettingsComponent");
    }
    catch(System.NullReferenceException)
    {
      // the saved component was from the older version component before we changed to v1.
      // thus, cannot change parameters, as existing wires will get destroyed, so return false right away. 
      return false;
    }
    // Reached only when the version entry exists, so base.Read restores stored state only for
    // documents written by Write below.
    return base.Read(reader);
  }

  /// <summary>
  /// This is used to write the component version
  /// </summary>
  /// <param name="writer"> The writer object sent by the user </param>
  /// <returns> Did the write operation succeed? </returns>
  public override bool Write(GH_IO.Serialization.GH_IWriter writer)
  {
    // Stores mVersion under the key Read checks; without this entry a saved copy would be rejected
    // on its next load.
    writer.SetVersion("AC_Shell_RuledDeconsSettingsComponent", mVersion);

    return base.Write(writer);
  }
}
