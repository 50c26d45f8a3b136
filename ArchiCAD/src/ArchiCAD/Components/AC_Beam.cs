using System;
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using GH_IO.Types;
using GH_IO.Serialization;
using System.Collections.Generic;
using ArchiCAD.Base;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Beam component creates Beam.
    /// </summary>
    public sealed class AC_Beam : AC_Elem
    {
        #region Properties

        /// <summary>
        /// Icon which represents this type of component
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Beam;

        /// <summary>
        /// Component unique identifier
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{77B6911B-F6BF-46FE-98D5-65552295C609}");
        #endregion

        /// <summary>
        /// Component version number
        /// </summary>
        private readonly GH_Version mVersion;

        #region Constructors

        /// <summary>
        /// Component category 
        /// </summary>
        public AC_Beam()
          : base(Resources.Resources.AC_Beam_Comp_Name,
                Resources.Resources.AC_Beam_Comp_NickName,
                Resources.Resources.AC_Beam_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Design)
        {
            // Stored under the AC_BeamComponent key; files that lack this key are still read back.
            mVersion = new GH_Version(1, 0, 0);
        }


        /// <summary>
        /// Generates complete tooltip for this component.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);
            // Append a remark section.
            formatter.AddRemark(Resources.Resources.AC_Beam_Comp_Html_Remark);

            return (base.HtmlHelp_Source() + formatter.HtmlFormat());
        }
        #endregion

        #region Grasshopper methods

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered first, so the curve and the settings here become
            // inputs 1 and 2, which AddedToDocument and SolveInstanceInternal address by those
            // indices.
            base.RegisterInputParams(pManager);

            // Curve parameter defining the line of the Beam.
            pManager.AddCurveParameter(Resources.Resources.AC_Beam_Comp_IParam1_Name,
                Resources.Resources.AC_Beam_Comp_IParam1_NickName, Resources.Resources.AC_Beam_Comp_IParam1_Description,
                GH_ParamAccess.item);

            // Beam settings
            pManager.AddParameter(new PersistentParameters.Settings.Beam()
            {
                Name = Resources.Resources.AC_Beam_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Beam_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Beam_Comp_IParam2_Description,
                Access = GH_ParamAccess.item,
                Optional = true
            });
        }

        /// <summary>
        /// RRegisters all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Beam created based on the input Curve and Settings 
            pManager.AddParameter(new PersistentParams.AC_Beam()
            {
                Name = Resources.Resources.AC_Beam_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Beam_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Beam_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Names are refreshed from the resources each time the component is placed, so files saved
        /// with older labels show the current ones; the nickname follows the canvas full-name
        /// setting.
        /// </summary>
        public override void AddedToDocument(GH_Document document)
        {
            Params.Input[1].Name = Resources.Resources.AC_Beam_Comp_IParam1_Name;
            Params.Input[1].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_IParam1_Name : Resources.Resources.AC_Beam_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Beam_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Beam_Comp_IParam2_Name;
            Params.Input[2].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_IParam2_Name : Resources.Resources.AC_Beam_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Beam_Comp_IParam2_Description;

            Params.Output[0].Name = Resources.Resources.AC_Beam_Comp_OParam1_Name;
            Params.Output[0].NickName = Grasshopper.CentralSettings.CanvasFullNames ? Resources.Resources.AC_Beam_Comp_OParam1_Name : Resources.Resources.AC_Beam_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Beam_Comp_OParam1_Description;
            // The base runs after the labels are set, so it sees the updated parameters.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// The method that actually performs the work.
        /// Takes two input parameters (Curve and Settings) and sets the output parameter Beam.
        /// </summary>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            System.Collections.Generic.List<Types.AC_Beam> beams = new System.Collections.Generic.List<Types.AC_Beam>();
            // The base handles its own input 0 before this method reads inputs 1 and 2.
            base.SolveInstanceInternal(dataAccess);

            Grasshopper.Kernel.Types.GH_Curve inputCurve = null;
            // A missing or invalid curve produces a null output instead of an empty beam list.
            if (!dataAccess.GetData(1, ref inputCurve) || !inputCurve.IsValid)
            {
                dataAccess.SetData(0, null);
                return;
            }

            Types.Settings<Model.Settings.Beam> settings = null;
            // The return value is ignored, so settings stays null when nothing is supplied and the
            // beams keep their default settings.
            dataAccess.GetData(2, ref settings);


            // The curve is split into pieces and one beam is made for each piece, so a single
            // input curve can give several beams.
            var curves = AC_Utility.Geometry.SplitCurve(inputCurve.Value);
            foreach (var curve in curves)
            {
                Base.AC_Beam tmp = null;
                // Only arc and line pieces get a beam; for any other piece tmp is still null, the
                // settings step is skipped and the wrapper receives null.
                if (curve is AC_Arc)
                {
                    tmp = new Base.AC_Beam(curve as AC_Arc);
                }
                if (curve is AC_Line)
                {
                    tmp = new Base.AC_Beam(curve as AC_Line);
                }
                if (settings is not null && tmp is not null)
                {
                    // The same settings value is assigned to every beam made from this curve.
                    tmp.Settings = settings.Value;
                }
                beams.Add(new Types.AC_Beam(tmp));
            }

            // The whole list goes to an output registered with item access.
            dataAccess.SetDataList(0, beams);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// Method responsible for reading settings.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // A missing version entry from older files is tolerated, and the base data is still
            // read.
            try
            {
                // Get values written in previous version
                reader.GetVersion("AC_BeamComponent");
            }
            catch (NullReferenceException)
            {
                // This is to allow backwards compatibility
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Method responsible for writing settings.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Set component version
            writer.SetVersion("AC_BeamComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
