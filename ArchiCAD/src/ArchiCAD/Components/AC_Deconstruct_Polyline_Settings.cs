/*
 * Exposes a Grasshopper component that splits one polyline settings value into its line type, pen,
 * layer, line category and renovation status. SolveInstance reads the single input, looks up the
 * pen object in the active model's pen table by the stored pen id, and writes the five values to
 * the outputs in the order they are registered. Read and Write wrap the base serialization with a
 * version entry under a fixed key.
 */
using System;
using System.Drawing;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Types;
using GH_IO.Serialization;


namespace ArchiCAD.Components
{
  public sealed class AC_Deconstruct_Polyline_Settings : AC_Deconstruct_SettingsComponent
  {
    /// <summary>
    /// Version stored with the component when it is saved; Read does not compare against it.
    /// </summary>
    private readonly GH_Version mVersion;

    protected override Bitmap Icon
    {
      get { return ImageResources.Settings_PolyLine_extract; }
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{B72F88E9-028A-4D99-9744-5768A3D8BB69}"); }
    }

    public AC_Deconstruct_Polyline_Settings()
      : base(Resources.Resources.AC_Decons_Polyline_Settings_Comp_Name,
        Resources.Resources.AC_Decons_Polyline_Settings_Comp_NickName,
        Resources.Resources.AC_Decons_Polyline_Settings_Comp_Description,
        Resources.Resources.AC_ARCHICAD,
        Resources.Resources.AC_Deconstruct_Settings)
    {
      mVersion = new GH_Version(1, 0, 0);
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new PersistentParameters.Settings.Polyline
      {
        Name = Resources.Resources.AC_Polyline_Settings_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_Polyline_Settings_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Decons_Polyline_Settings_Comp_IParams1_Description
      });
    }

    /// <summary>
    /// The order of these five registrations fixes the output indices 0 to 4 that SolveInstance
    /// writes, so reordering them means changing those indices as well.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddParameter(new LineType
      {
        Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam1_Name,
        NickName = Resources.Resources.AC_Polyline_Settings_Comp_IParam1_NickName,
        Description = Resources.Resources.AC_Polyline_Settings_Comp_IParam1_Description
      });

      pManager.AddParameter(new ArchiCAD.PersistentParameters.Pen
      {
        Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam2_Name,
        NickName = Resources.Resources.AC_Polyline_Settings_Comp_IParam2_NickName,
        Description = Resources.Resources.AC_Polyline_Settings_Comp_IParam2_Description
      });

      pManager.AddParameter(new ArchiCAD.PersistentParameters.Attributes.Layer
      {
        Name = Resources.Resources.AC_Polyline_Settings_Comp_IParam3_Name,
        NickName = Resources.Resources.AC_Polyline_Settings_Comp_IParam3_NickName,
        Description = Resources.Resources.AC_Decons_Polyline_Settings_Comp_OParam3_Description
      });

      pManager.AddParameter(new Param_Integer
      {
        Name = Resources.Resources.AC_Settings_Comp_LineCategory_Name,
        NickName = Resources.Resources.AC_Settings_Comp_LineCategory_NickName,
        Description = Resources.Resources.AC_Polyline_Settings_Comp_LineCategory_Description
      });

      pManager.AddParameter(new Param_Integer
      {
        Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
        NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
        Description = Resources.Resources.AC_Polyline_Settings_Comp_RenovationStatus_Description
      });
    }

    protected override void SolveInstance(IGH_DataAccess dataAccess)
    {
      try
      {
        Settings<Model.Settings.Polyline> settings = null;
        // When GetData fails the condition short-circuits, so IsValid is never read on a null
        // value; with no input or invalid settings nothing is output for this iteration.
        if (!dataAccess.GetData(0, ref settings) || !settings.IsValid)
        {
          return;
        }
        dataAccess.SetData(0, settings.Value.LineType);
        // The pen output is the pen object found in the active model by PenId, not the raw id.
        dataAccess.SetData(1, AttributeProvider.ActiveModelPens[settings.Value.PenId]);
        dataAccess.SetData(2, settings.Value.Layer);
        dataAccess.SetData(3, settings.Value.LineCategory);
        dataAccess.SetData(4, settings.Value.RenovationStatus);
      }
      catch (Exception ex)
      {
        // Any exception thrown while reading or writing the data is shown as an error on the
        // component instead of escaping the solve.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
      }
    }

    public override bool Read(GH_IReader reader)
    {
      try
      {
        // The version's value is discarded. A NullReferenceException from a missing entry is
        // tolerated.
        reader.GetVersion("AC_PolylineDeconstructSettingsComponent");
      }
      catch (NullReferenceException)
      {
        return base.Read(reader);
      }

      return base.Read(reader);
    }

    public override bool Write(GH_IWriter writer)
    {
      // Writes the same key that Read probes, then lets the base class store its own data.
      writer.SetVersion("AC_PolylineDeconstructSettingsComponent", mVersion);
      return base.Write(writer);
    }
  }
}
