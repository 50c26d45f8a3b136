/*
 * Builds a curtain wall from a curve, a height interval and a start point, and passes it
 * downstream as a single item. RegisterInputParams adds the inputs after the base class's own, and
 * AddedToDocument later refreshes their labels from resources. SolveInstanceInternal reads those
 * inputs in order, builds the model object and wraps it for output 0. If the optional settings
 * input is supplied, those settings replace the defaults. Write stores a version tag under a fixed
 * key, and Read checks for that tag before handing the rest of the data to the base class.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using AC_CW =  ArchiCAD.Base.AC_CurtainWall;
using Res = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Curtain Wall Component
    /// </summary>
    public sealed class AC_CurtainWall_Polyline : AC_Elem
    {
        /// <summary>
        /// Version stamp written under the AC_CurtainWallPolylineComponent key on save. The
        /// constructor sets it to 1.0.0 and no code here changes it.
        /// </summary>
        private GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.CWPolyLine;
        /// <summary>
        /// Fixed identifier that Grasshopper uses to match saved instances to this component type,
        /// so changing it stops existing documents from finding this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A9C5044A-7F5D-4D74-BCA2-4CB8A9F4331A}");

        public AC_CurtainWall_Polyline()
            : base(Res.AC_CurtainWall_Polyline_Comp_Name,
                Res.AC_CurtainWall_Polyline_Comp_NickName,
                Res.AC_CurtainWall_Polyline_Comp_Description,
                Res.AC_ARCHICAD, Res.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        #region Registration
        /// <summary>
        /// The base registration runs first, so the four inputs added here come after it.
        /// SolveInstanceInternal and AddedToDocument address them as indices 1 to 4, so any added,
        /// removed or reordered input must be changed in all three methods.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new Param_Curve()
            {
                Name = Res.AC_CurtainWall_Polyline_Comp_IParam1_Name,
                NickName = Res.AC_CurtainWall_Polyline_Comp_IParam1_NickName,
                Description = Res.AC_CurtainWall_Polyline_Comp_IParam1_Description,
                Access = GH_ParamAccess.item,
            });
            pManager.AddParameter(new Param_Interval()
            {
                Name = Res.AC_CurtainWall_Polyline_Comp_IParam2_Name,
                NickName = Res.AC_CurtainWall_Polyline_Comp_IParam2_NickName,
                Description = Res.AC_CurtainWall_Polyline_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Param_Point()
            {
                Name = Res.AC_CurtainWall_Polyline_Comp_IParam3_Name,
                NickName = Res.AC_CurtainWall_Polyline_Comp_IParam3_NickName,
                Description = Res.AC_CurtainWall_Polyline_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });
            // Optional input, so the component still solves when it is unwired. When it has no
            // data, the curtain wall keeps the settings its constructor gave it.
            pManager.AddParameter(new CurtainWall()
            {
                Name = Res.AC_CurtainWall_Polyline_Comp_IParam4_Name,
                NickName = Res.AC_CurtainWall_Polyline_Comp_IParam4_NickName,
                Description = Res.AC_CurtainWall_Polyline_Comp_IParam4_Description,
                Optional = true,
            });

         
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParams.AC_CurtainWall()
                {
                    Name = Res.AC_CurtainWall_Polyline_Comp_OParam1_Name,
                    NickName = Res.AC_CurtainWall_Polyline_Comp_OParam1_NickName,
                    Description = Res.AC_CurtainWall_Polyline_Comp_OParam1_Description,
                    Access = GH_ParamAccess.item
                });
        }

        /// <summary>
        /// Names, nicknames and descriptions are reloaded from resources each time the component is
        /// placed. The nickname follows CentralSettings.CanvasFullNames: the full name when it is
        /// true, the short nickname when it is false. The base method is called only after all
        /// labels are set.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            Params.Input[1].Name = Res.AC_CurtainWall_Polyline_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Polyline_Comp_IParam1_Name
                : Res.AC_CurtainWall_Polyline_Comp_IParam1_NickName;
            Params.Input[1].Description = Res.AC_CurtainWall_Polyline_Comp_IParam1_Description;

            Params.Input[2].Name = Res.AC_CurtainWall_Polyline_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Polyline_Comp_IParam2_Name
                : Res.AC_CurtainWall_Polyline_Comp_IParam2_NickName;
            Params.Input[2].Description = Res.AC_CurtainWall_Polyline_Comp_IParam2_Description;

            Params.Input[3].Name = Res.AC_CurtainWall_Polyline_Comp_IParam3_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Polyline_Comp_IParam3_Name
                : Res.AC_CurtainWall_Polyline_Comp_IParam3_NickName;
            Params.Input[3].Description = Res.AC_CurtainWall_Polyline_Comp_IParam3_Description;


            Params.Input[4].Name = Res.AC_CurtainWall_Polyline_Comp_IParam4_Name;
            Params.Input[4].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Polyline_Comp_IParam4_Name
                : Res.AC_CurtainWall_Polyline_Comp_IParam4_NickName;
            Params.Input[4].Description = Res.AC_CurtainWall_Polyline_Comp_IParam4_Description;

            Params.Output[0].Name = Res.AC_CurtainWall_Polyline_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Polyline_Comp_OParam1_Name
                : Res.AC_CurtainWall_Polyline_Comp_OParam1_NickName;
            Params.Output[0].Description = Res.AC_CurtainWall_Polyline_Comp_OParam1_Description;
            base.AddedToDocument(document);
        }



        #endregion

        #region Methods

        /// <summary>
        /// Inputs are read as curve, height, start point. The method stops at the first one that is
        /// missing or invalid, and output 0 gets nothing for that solve.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {

            base.SolveInstanceInternal(dataAccess);
            GH_Curve curve = null;
            if (!dataAccess.GetData(1, ref curve) || !curve.IsValid)
            {
                return;
            }

            GH_Interval height = null;
            if (!dataAccess.GetData(2, ref height) || !height.IsValid)
            {
                return;
            }

            GH_Point start = null;
            if (!dataAccess.GetData(3, ref start) || !start.IsValid)
            {
                return;
            }

            // The constructor takes the arguments in the order curve, point, interval, which
            // differs from the input order of curve, interval, point.
            AC_CW ccw = new AC_CW(curve.Value, start.Value, height.Value);

            Settings<ArchiCAD.Model.Settings.CurtainWall> settings = null;
            // GetData returns false when the settings input has no data, so ccw.Settings is
            // assigned only when a value actually arrives.
            if (dataAccess.GetData(4, ref settings))
            {
                ccw.Settings = settings.Value;
            }

            // Wraps the model object in the ArchiCAD.Types goo type that output 0 carries.
            dataAccess.SetData(0, new ArchiCAD.Types.AC_CurtainWall(ccw));
        }

        #endregion
        #region Serialization
        /// <summary>
        /// A missing version entry surfaces as NullReferenceException and is tolerated, so files
        /// saved without the tag still load this component.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is thrown away. Both paths end in base.Read, so the tag is
                // only probed and never selects a different read path.
                reader.GetVersion("AC_CurtainWallPolylineComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The tag is written before the base data. Read probes the same key, so the two key
            // strings must match exactly.
            writer.SetVersion("AC_CurtainWallPolylineComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
