using ArchiCAD.Types;

using Grasshopper.Kernel;

namespace ArchiCAD.Components;
/// <summary>
///     AC_Text_Deconstruct_Settings_V1 node.
/// </summary>
[System.Obsolete]
public sealed class AC_Text_Deconstruct_Settings_V1 : AC_Deconstruct_SettingsComponent
{
  /// <summary>
  /// Version written under this component's key; Read tests only that the key exists.
  /// </summary>
  private readonly GH_IO.Types.GH_Version mVersion;

  /// <summary>
  ///     Icon of the component.
  /// </summary>
  protected override System.Drawing.Bitmap Icon => ArchiCAD.Resources.ImageResources.Text_Extract_Settings;

  /// <summary>
  /// Identity used to match saved instances to this class, so it must stay fixed for documents to
  /// load.
  /// </summary>
  public override System.Guid ComponentGuid => new System.Guid("{65AB0493-F300-47BF-9EFB-9AB6D93B81CE}");

  public override GH_Exposure Exposure => GH_Exposure.hidden;

  public AC_Text_Deconstruct_Settings_V1() : base(ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_Name,
    ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_NickName,
    ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_Description, ArchiCAD.Resources.Resources.AC_ARCHICAD,
    ArchiCAD.Resources.Resources.AC_Deconstruct_Settings)
  {
    // The number itself is never compared on read, so changing it has no effect on loading.
    mVersion = new GH_IO.Types.GH_Version(1, 0, 0);
  }

  /// <summary>
  ///     Registers all the input parameters for this component.
  /// </summary>
  protected override void RegisterInputParams(GH_InputParamManager pManager)
  {
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Text()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_OParam1_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_OParam1_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_IParam1_Description
    });
  }

  /// <summary>
  ///     Registers all the output parameters for this component.
  /// </summary>
  protected override void RegisterOutputParams(GH_OutputParamManager pManager)
  {
    // Unlike the other two nodes, this one has no property settings output and no removal remark.
    // Indices 0 to 9 here must match SolveInstance.
    pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Font()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam0_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam0_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam0_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam1_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam1_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam1_Description
    });

    // Filled from the active model's pen table rather than from the settings, so its value depends
    // on the model currently open.
    pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam2_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam2_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam2_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam3_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam3_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_OParam3_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam4_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam4_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_OParam4_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam5_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam5_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam5_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam6_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam6_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam6_Description
    });

    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam7_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam7_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam7_Description
    });

    pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam8_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Text_Settings_Comp_IParam8_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_OParam8_Description
    });
    // Last output, index 9.
    pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer()
    {
      Name = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
      NickName = ArchiCAD.Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
      Description = ArchiCAD.Resources.Resources.AC_Decons_Text_Settings_Comp_OParam9_Description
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
      Settings<Model.Settings.Text> settings = null;
      // A null or invalid input returns early, leaving all outputs empty without any message.
      if (!dataAccess.GetData(0, ref settings) || !settings.IsValid)
        return;

      dataAccess.SetData(0, settings.Value.FontName);
      dataAccess.SetData(1, settings.Value.FontSize);
      // The stored pen id is resolved against the active model's pen table. If the lookup throws,
      // the catch below turns it into a node error, and fonts and sizes already set keep their
      // values.
      dataAccess.SetData(2, AttributeProvider.ActiveModelPens[settings.Value.FontPenId]);
      dataAccess.SetData(3, settings.Value.FontStyle);
      dataAccess.SetData(4, settings.Value.Alignment);
      dataAccess.SetData(5, settings.Value.Leading);
      dataAccess.SetData(6, settings.Value.WidthScale);
      dataAccess.SetData(7, settings.Value.SpacingScale);
      dataAccess.SetData(8, settings.Value.Layer);
      dataAccess.SetData(9, settings.Value.RenovationStatus);
    }
    catch (System.Exception ex)
    {
      // Any exception from reading the settings or the pen lookup is reported on the node and not
      // rethrown.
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
      // A missing key, as in documents saved by the older component, throws a
      // NullReferenceException and makes the load return false.
      reader.GetVersion("AC_TextDeconsSettingsComponent");
    }
    catch (System.NullReferenceException)
    {
      // the saved component was from the older version component before we changed to v1.
      // thus, cannot change parameters, as existing wires will get destroyed, so return false right away. 
      return false;
    }
    // Base state is read only after the version key was found.
    return base.Read(reader);
  }

  /// <summary>
  /// This is used to write the component version
  /// </summary>
  /// <param name="writer"> The writer object sent by the user </param>
  /// <returns> Did the write operation succeed? </returns>
  public override bool Write(GH_IO.Serialization.GH_IWriter writer)
  {
    // This key must exactly match the one checked in Read.
    writer.SetVersion("AC_TextDeconsSettingsComponent", mVersion);

    return base.Write(writer);
  }
}
