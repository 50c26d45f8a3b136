/*
 * Creates one ArchiCAD window in a given wall from a distance number, a size point, an outside
 * flag that defaults to true, and optional window settings. RegisterInputParams appends these
 * inputs after the base inputs. SolveInstanceInternal reads them in order and stops without output
 * at the first missing or invalid value, then passes the values to the AC_Window constructor.
 * Write stores mVersion under the "AC_Window" key before the base data, and Read looks up the same
 * key before handing over to the base reader.
 */
#region Using Directives

using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using GH_IO.Types;

using AC = ArchiCAD;
using ACE = ArchiCAD.Base;
using MODEL = ArchiCAD.Model;
using PARAM = ArchiCAD.PersistentParams;
using SETTINGS = ArchiCAD.PersistentParameters.Settings;
using TYPES = ArchiCAD.Types;

#endregion //Using Directives

namespace ArchiCAD.Components
{
  public sealed class AC_Window_Distance : AC_Elem
  {
    #region Protected

    #region Properties

    protected override Bitmap Icon
    {
      get
      {
        return ArchiCAD.Resources.ImageResources.Window_Distance;
      }
    }

    #endregion //Properties

    #region Methods

    /// <summary>
    /// The order of these calls fixes the indices 1 to 5 that SolveInstanceInternal reads: wall,
    /// distance, size, outside and settings.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      base.RegisterInputParams(pManager);
      pManager.AddParameter(new PARAM.AC_Wall
      {
        Name = Resources.Resources.AC_Window_Comp_IParam1_Name,
        NickName = Resources.Resources.AC_Window_Comp_IParam1_NickName,
        Description = Resources.Resources.AC_Window_Comp_IParam1_Description,
        Access = GH_ParamAccess.item,
      });
      pManager.AddParameter(new Param_Number
      {
        Name = Resources.Resources.AC_Window_Comp_IParam2_Name,
        NickName = Resources.Resources.AC_Window_Comp_IParam2_NickName,
        Description = Resources.Resources.AC_Window_Comp_IParam2_Description,
        Access = GH_ParamAccess.item,
      });
      pManager.AddParameter(new Param_Point
      {
        Name = Resources.Resources.AC_Window_Comp_IParam5_Name,
        NickName = Resources.Resources.AC_Window_Comp_IParam5_NickName,
        Description = Resources.Resources.AC_Window_Comp_IParam5_Description,
        Access = GH_ParamAccess.item,
      });
      // Because the default is true, outside has a value even when nothing is connected, so this
      // input alone does not block the solve.
      pManager.AddBooleanParameter(Resources.Resources.AC_Window_Comp_IParam6_Name,
                                   Resources.Resources.AC_Window_Comp_IParam6_NickName,
                                   Resources.Resources.AC_Window_Comp_IParam6_Description,
                                   GH_ParamAccess.item,
                                   true);
      // Optional, so index 5 may stay empty; the window is then built without assigned Settings.
      pManager.AddParameter(new SETTINGS.Window
      {
        Name = Resources.Resources.AC_Window_Comp_IParam3_Name,
        NickName = Resources.Resources.AC_Window_Comp_IParam3_NickName,
        Description = Resources.Resources.AC_Window_Comp_IParam3_Description,
        Optional = true,
      });
    }
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddParameter(new PARAM.AC_Window
      {
        Name = Resources.Resources.AC_Window_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_Window_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Window_Comp_OParam1_Description,
      });
    }

    protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
    {
      base.SolveInstanceInternal(dataAccess);

      TYPES.AC_Wall wall = null;

      // Only a wall whose IsUpdated is true is used. Here, as with every later guard, a failure
      // returns without calling SetData, so output 0 gets no value from this call.
      if (!dataAccess.GetData(1, ref wall) || !wall.IsUpdated)
        return;

      GH_Number distance = null;

      if (!dataAccess.GetData(2, ref distance) || !distance.IsValid)
        return;

      GH_Point size = null;

      if (!dataAccess.GetData(3, ref size) || !size.IsValid)
        return;

      GH_Boolean outside = null;

      if (!dataAccess.GetData(4, ref outside) || !outside.IsValid)
        return;

      // Arguments go in the order wall, distance, size and outside, matching this constructor
      // overload.
      var window = new ACE.AC_Window(wall.Value, distance.Value, size.Value, outside.Value);

      TYPES.Settings<MODEL.Settings.Window> data = null;

      // The settings are applied only when GetData succeeds, and only after the window has been
      // built.
      if (dataAccess.GetData(5, ref data))
        window.Settings = data.Value;

      dataAccess.SetData(0, new TYPES.AC_Window(window));
    }

    /// <summary>
    /// A missing version entry surfaces as a NullReferenceException and is tolerated; the base data
    /// is still read.
    /// </summary>
    public override Boolean Read(GH_IO.Serialization.GH_IReader reader)
    {
      try
      {
        reader.GetVersion("AC_Window");
      }
      catch (NullReferenceException)
      {
        return base.Read(reader);
      }

      return base.Read(reader);
    }
    public override Boolean Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // The "AC_Window" key must match the one Read looks up; the version value comes from the
      // constructor.
      writer.SetVersion("AC_Window", this.mVersion);

      return base.Write(writer);
    }
    #endregion //Methods

    #endregion //Protected

    #region Public

    #region Properties

    public override Guid ComponentGuid
    {
      // Saved documents identify this component by this GUID, so it must stay fixed.
      get { return new Guid("{219AD860-A319-4C9F-B369-405BEC1D8085}"); }
    }

    #endregion //Properties

    #region Constructors

    public AC_Window_Distance()
      : base(Resources.Resources.AC_Window_Comp_Name1,
             Resources.Resources.AC_Window_Comp_NickName1,
             Resources.Resources.AC_Window_Comp_Description1,
             Resources.Resources.AC_ARCHICAD,
             Resources.Resources.AC_Design)
    {
      // Write records this version in each saved document.
      this.mVersion = new GH_Version(2, 0, 0);
    }

    #endregion //Constructors

    #endregion //Public

    #region Private

    #region Fields

    private readonly GH_Version mVersion;

    #endregion //Fields

    #endregion //Private
  }
}
