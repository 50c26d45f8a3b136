/*
 * Builds a curtain wall from a line, a start point, a height interval and an inverted flag, and
 * outputs it as a single item. RegisterInputParams adds five inputs after the base class's own and
 * then gives the boolean input a stored default of false. AddedToDocument relabels those inputs
 * from resources. SolveInstanceInternal reads the four required inputs, builds the model object,
 * applies the optional settings and sets output 0. Write and Read handle a version tag under a
 * fixed key, then defer to the base class.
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
    public sealed class AC_CurtainWall_Segment : AC_Elem
    {
        /// <summary>
        /// Version stamp saved under the AC_CurtainWallSegmentComponent key. It is set to 1.0.0 in
        /// the constructor and not changed afterwards in this class.
        /// </summary>
        private GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.CWLineSegment;
        public override Guid ComponentGuid => new Guid("{533D9502-F475-40DE-B3E2-7423ABBC032D}");

        public AC_CurtainWall_Segment()
            : base(Res.AC_CurtainWall_Segment_Comp_Name,
                Res.AC_CurtainWall_Segment_Comp_NickName,
                Res.AC_CurtainWall_Segment_Comp_Description,
                Res.AC_ARCHICAD, Res.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Must run after all inputs are registered, because index 4 has to exist already and has
        /// to be the Param_Boolean. If that input is moved, the cast fails with
        /// InvalidCastException. The stored false lets the inverted input pass the check in
        /// SolveInstanceInternal even when it is unwired.
        /// </summary>
        private void SetUpParameters()
        {
            IGH_Param param = ((GH_Component)this).Params.Input[4];
            ((Param_Boolean)param).SetPersistentData(new GH_Boolean(false));
        }

        #region Registration
        /// <summary>
        /// Inputs follow the base registration and are addressed as indices 1 to 5: line, point,
        /// interval, boolean, settings. Unlike the polyline component, the point comes before the
        /// interval here.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new Param_Line()
            {
                Name = Res.AC_CurtainWall_Segment_Comp_IParam1_Name,
                NickName = Res.AC_CurtainWall_Segment_Comp_IParam1_NickName,
                Description = Res.AC_CurtainWall_Segment_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Param_Point()
            {
                Name = Res.AC_CurtainWall_Segment_Comp_IParam2_Name,
                NickName = Res.AC_CurtainWall_Segment_Comp_IParam2_NickName,
                Description = Res.AC_CurtainWall_Segment_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Param_Interval()
            {
                Name = Res.AC_CurtainWall_Segment_Comp_IParam3_Name,
                NickName = Res.AC_CurtainWall_Segment_Comp_IParam3_NickName,
                Description = Res.AC_CurtainWall_Segment_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });
            pManager.AddParameter(new Param_Boolean()
            {
                Name = Res.AC_CurtainWall_Segment_Comp_IParam4_Name,
                NickName = Res.AC_CurtainWall_Segment_Comp_IParam4_NickName,
                Description = Res.AC_CurtainWall_Segment_Comp_IParam4_Description,
                Access = GH_ParamAccess.item
            });
            // Only the settings input is optional. The four inputs before it are required, and all
            // of them are checked in SolveInstanceInternal.
            pManager.AddParameter(new CurtainWall()
            {
                Name = Res.AC_CurtainWall_Segment_Comp_IParam5_Name,
                NickName = Res.AC_CurtainWall_Segment_Comp_IParam5_NickName,
                Description = Res.AC_CurtainWall_Segment_Comp_IParam5_Description,
                Optional = true
            });

            // Runs last so that SetUpParameters sees the boolean input at index 4.
            SetUpParameters();
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(
                new ArchiCAD.PersistentParams.AC_CurtainWall()
                {
                    Name = Res.AC_CurtainWall_Segment_Comp_OParam1_Name,
                    NickName = Res.AC_CurtainWall_Segment_Comp_OParam1_NickName,
                    Description = Res.AC_CurtainWall_Segment_Comp_OParam1_Description,
                    Access = GH_ParamAccess.item
                });
        }

        /// <summary>
        /// Refreshes the labels of inputs 1 to 5 and output 0 from resources. The nickname is
        /// either the full name or the short one, depending on CentralSettings.CanvasFullNames.
        /// base.AddedToDocument runs after the labels are set.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            Params.Input[1].Name = Res.AC_CurtainWall_Segment_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_IParam1_Name
                : Res.AC_CurtainWall_Segment_Comp_IParam1_NickName;
            Params.Input[1].Description = Res.AC_CurtainWall_Segment_Comp_IParam1_Description;

            Params.Input[2].Name = Res.AC_CurtainWall_Segment_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_IParam2_Name
                : Res.AC_CurtainWall_Segment_Comp_IParam2_NickName;
            Params.Input[2].Description = Res.AC_CurtainWall_Segment_Comp_IParam2_Description;

            Params.Input[3].Name = Res.AC_CurtainWall_Segment_Comp_IParam3_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_IParam3_Name
                : Res.AC_CurtainWall_Segment_Comp_IParam3_NickName;
            Params.Input[3].Description = Res.AC_CurtainWall_Segment_Comp_IParam3_Description;


            Params.Input[4].Name = Res.AC_CurtainWall_Segment_Comp_IParam4_Name;
            Params.Input[4].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_IParam4_Name
                : Res.AC_CurtainWall_Segment_Comp_IParam4_NickName;
            Params.Input[4].Description = Res.AC_CurtainWall_Segment_Comp_IParam4_Description;

            Params.Input[5].Name = Res.AC_CurtainWall_Segment_Comp_IParam5_Name;
            Params.Input[5].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_IParam5_Name
                : Res.AC_CurtainWall_Segment_Comp_IParam5_NickName;
            Params.Input[5].Description = Res.AC_CurtainWall_Segment_Comp_IParam5_Description;


            Params.Output[0].Name = Res.AC_CurtainWall_Segment_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                ? Res.AC_CurtainWall_Segment_Comp_OParam1_Name
                : Res.AC_CurtainWall_Segment_Comp_OParam1_NickName;
            Params.Output[0].Description = Res.AC_CurtainWall_Segment_Comp_OParam1_Description;
            base.AddedToDocument(document);
        }



        #endregion

        #region Methods

        /// <summary>
        /// The line, start point, height and inverted flag are read in that order. Any input that
        /// is missing or invalid ends the solve early, leaving output 0 empty.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {

            base.SolveInstanceInternal(dataAccess);
            GH_Line curve = null;
            if (!dataAccess.GetData(1, ref curve) || !curve.IsValid)
            {
                return;
            }

            GH_Point start = null;
            if (!dataAccess.GetData(2, ref start) || !start.IsValid)
            {
                return;
            }

            GH_Interval height = null;
            if (!dataAccess.GetData(3, ref height) || !height.IsValid)
            {
                return;
            }


            // Stays satisfied without a wire because of the persistent false set in
            // SetUpParameters. It returns early only if that stored value has been removed or the
            // incoming value is invalid.
            GH_Boolean inverted = null;
            if (!dataAccess.GetData(4, ref inverted) || !inverted.IsValid)
            {
                return;
            }

            // This overload takes a Line plus the inverted flag, whereas the polyline component
            // passes a curve and no flag.
            AC_CW ccw = new AC_CW(curve.Value, start.Value, height.Value,inverted.Value);

            Settings<ArchiCAD.Model.Settings.CurtainWall> settings = null;
            // The settings input is optional, so when it has no data the constructor's settings
            // are left in place.
            if (dataAccess.GetData(5, ref settings))
            {
                ccw.Settings = settings.Value;
            }

            // Output 0 receives the model wrapped in the ArchiCAD.Types goo type.
            dataAccess.SetData(0, new ArchiCAD.Types.AC_CurtainWall(ccw));
        }

        #endregion
        #region Serialization
        /// <summary>
        /// A missing version entry raises NullReferenceException, which is tolerated; the base data
        /// is still read.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version read here is discarded, and both paths continue with base.Read. The
                // key must match the one used in Write.
                reader.GetVersion("AC_CurtainWallSegmentComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version tag goes out before the base data, under the same key that Read probes.
            writer.SetVersion("AC_CurtainWallSegmentComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
