/*
 * Builds ArchiCAD wall elements from one Grasshopper curve and optional wall settings.
 * RegisterInputParams appends the curve and settings inputs after the base inputs, and
 * AddedToDocument refreshes their labels from resources. SolveInstanceInternal splits the curve
 * into segments, wraps a wall for each segment and writes all wrappers as one list. Write stores
 * mVersion under the "WallComponent" key ahead of the base data, and Read looks that key up before
 * handing over to the base reader.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using GH_IO.Types;

using Rhino.Geometry;

using AC = ArchiCAD;
using ACE = ArchiCAD.Base;
using PARAM = ArchiCAD.PersistentParams;
using SETTINGS = ArchiCAD.PersistentParameters.Settings;
using TYPES = ArchiCAD.Types;

using UTILITY = ArchiCAD.AC_Utility;

#endregion //Using Directives

namespace ArchiCAD.Components
{
  public sealed class AC_Wall : AC_Elem
  {
    #region Protected

    #region Properties

    protected override Bitmap Icon
    {
      get
      {
        return ArchiCAD.Resources.ImageResources.Wall;
      }
    }

    #endregion //Properties

    #region Methods

    protected override String HtmlHelp_Source()
    {
      var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);

      formatter.AddRemark(Resources.Resources.AC_Wall_Comp_Html_Remark);

      return base.HtmlHelp_Source() + formatter.HtmlFormat();
    }
    /// <summary>
    /// Base inputs are registered first, so the curve ends up at input index 1 and the settings at
    /// index 2. SolveInstanceInternal and AddedToDocument both rely on these indices.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      base.RegisterInputParams(pManager);
      pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Curve
      {
        Name = Resources.Resources.AC_Wall_Comp_IParam1_Name,
        NickName = Resources.Resources.AC_Wall_Comp_IParam1_NickName,
        Description = Resources.Resources.AC_Wall_Comp_IParam1_Description,
        Access = GH_ParamAccess.item
      });
      // Optional, so the component still solves with only a curve connected; the walls then get no
      // assigned Settings.
      pManager.AddParameter(new SETTINGS.Wall
      {
        Name = Resources.Resources.AC_Wall_Comp_IParam2_Name,
        NickName = Resources.Resources.AC_Wall_Comp_IParam2_NickName,
        Description = Resources.Resources.AC_Wall_Comp_IParam2_Description,
        Access = GH_ParamAccess.item,
        Optional = true,
      });
    }
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddParameter(new PARAM.AC_Wall
      {
        Name = Resources.Resources.AC_Wall_Comp_OParam1_Name,
        NickName = Resources.Resources.AC_Wall_Comp_OParam1_NickName,
        Description = Resources.Resources.AC_Wall_Comp_OParam1_Description,
        Access = GH_ParamAccess.item
      });
    }

    /// <summary>
    /// Labels are reassigned from resources before the base call, so inputs 1 and 2 and output 0
    /// show the current strings. The nickname follows the canvas full-names setting: with full
    /// names on, input 1 shows its full name as its nickname.
    /// </summary>
    public override void AddedToDocument(GH_Document document)
    {
      Params.Input[1].Name = Resources.Resources.AC_Wall_Comp_IParam1_Name;
      Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_IParam1_Name : Resources.Resources.AC_Wall_Comp_IParam1_NickName;
      Params.Input[1].Description = Resources.Resources.AC_Wall_Comp_IParam1_Description;
      
      Params.Input[2].Name = Resources.Resources.AC_Wall_Comp_IParam2_Name;
      Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_IParam2_Name : Resources.Resources.AC_Wall_Comp_IParam2_NickName;
      Params.Input[2].Description = Resources.Resources.AC_Wall_Comp_IParam2_Description;
      Params.Output[0].Name = Resources.Resources.AC_Wall_Comp_OParam1_Name;
      Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Wall_Comp_OParam1_Name : Resources.Resources.AC_Wall_Comp_OParam1_NickName;
      Params.Output[0].Description = Resources.Resources.AC_Wall_Comp_OParam1_Description;
      
      base.AddedToDocument(document);
    }
    protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
    {
      var walls = new List<TYPES.AC_Wall>();

      base.SolveInstanceInternal(dataAccess);

      GH_Curve geom = null;

      // The || short-circuits, so when GetData fails geom stays null and IsValid is never read. A
      // missing or invalid curve clears output 0 and stops the solve.
      if (!dataAccess.GetData(1, ref geom) || !geom.IsValid)
      {
        dataAccess.SetData(0, null);
        return;
      }

      TYPES.Settings<ArchiCAD.Model.Settings.Wall> data = null;

      // The return value is ignored because the input is optional. data stays null when nothing is
      // connected, and the null check in the loop then skips the settings.
      dataAccess.GetData(2, ref data);

      // Each segment yields one output item, so a curve split into three segments gives three
      // walls in the order SplitCurve returns them.
      foreach (var curve in UTILITY.Geometry.SplitCurve(geom.Value))
      {
        ACE.AC_Wall wall = null;

        // A segment that is neither an arc nor a line leaves wall null; the settings step is then
        // skipped and the wrapper receives null.
        if (curve is ACE.AC_Arc)
          wall = new ACE.AC_Wall(curve as ACE.AC_Arc);
        if (curve is ACE.AC_Line)
          wall = new ACE.AC_Wall(curve as ACE.AC_Line);
        // data.Value is assigned to every wall built from this curve.
        if (data != null && wall != null)
          wall.Settings = data.Value;

        walls.Add(new TYPES.AC_Wall(wall));
      }

      dataAccess.SetDataList(0, walls);
    }

    /// <summary>
    /// A missing version entry surfaces as a NullReferenceException and is tolerated; the base data
    /// is still read.
    /// </summary>
    public override Boolean Read(GH_IO.Serialization.GH_IReader reader)
    {
      try
      {
        reader.GetVersion("WallComponent");
      }
      catch (NullReferenceException)
      {
        return base.Read(reader);
      }

      return base.Read(reader);
    }
    public override Boolean Write(GH_IO.Serialization.GH_IWriter writer)
    {
      // The key written here is the one Read looks up, so the two must change together.
      writer.SetVersion("WallComponent", this.mVersion);

      return base.Write(writer);
    }
    #endregion //Methods

    #endregion //Protected

    #region Public

    #region Properties

    public override Guid ComponentGuid
    {
      // Grasshopper identifies saved instances of the component by this GUID, so changing it stops
      // existing documents from finding it.
      get { return new Guid("{88165470-380c-4142-993a-715e8e684dcc}"); }
    }

    #endregion //Properties

    #region Constructors

    public AC_Wall()
      : base(Resources.Resources.AC_Wall_Comp_Name,
             Resources.Resources.AC_Wall_Comp_NickName,
             Resources.Resources.AC_Wall_Comp_Description,
             Resources.Resources.AC_ARCHICAD,
             Resources.Resources.AC_Design)
    {
      // This version is what Write records in each saved document.
      this.mVersion = new GH_Version(1, 0, 0);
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
