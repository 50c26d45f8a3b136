using System;
using System.Drawing;
using ArchiCAD;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Model.Viewpoints;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Represent the Hatch ArchiCAD component driver
    /// </summary>
    public sealed class AC_Hatch : AC_Elem
    {
        /// <summary>
        /// Saved under the "FillComponent" key, not "AC_Hatch"; Read and Write must keep using the
        /// same string.
        /// </summary>
        private readonly GH_Version mVersion;
        
        /// <summary>
        /// Custom icon
        /// </summary>
        protected override Bitmap Icon => ImageResources.Component_Hatch;

        /// <summary>
        /// The component guid
        /// </summary>
        public override Guid ComponentGuid => new Guid("{86164C21-B4F7-4081-B6BA-7A4074BD112D}");

        /// <summary>
        /// The constructor of the Hatch component
        /// </summary>
        public AC_Hatch() : base(Resources.Resources.AC_Hatch_Comp_Name, Resources.Resources.AC_Hatch_Comp_NickName, Resources.Resources.AC_Hatch_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Document)
        {
            // Written on save. Read does not act on the stored value.
            mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// This code simply change the Website description that normally provide the usage of this component
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source()
        { 
            var source = new GH_HtmlFormatter(this);
            source.AddRemark(Resources.Resources.AC_Hatch_Comp_Html_Remark);
            return base.HtmlHelp_Source() + source.HtmlFormat();
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        /// <param name="pManager">The manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Synchronize becomes input 0, so geometry is 1, viewpoint 2 and settings 3, matching
            // the indices used in AddedToDocument and SolveInstanceInternal.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new Param_Geometry { Name = Resources.Resources.AC_Hatch_Comp_IParam1_Name, NickName = Resources.Resources.AC_Hatch_Comp_IParam1_NickName, Description = Resources.Resources.AC_Hatch_Comp_IParam1_Description, Access = GH_ParamAccess.item });
            pManager.AddParameter(new ArchiCAD.PersistentParams.Viewpoint { Name = Resources.Resources.AC_Hatch_Comp_IParam2_Name, NickName = Resources.Resources.AC_Hatch_Comp_IParam2_NickName, Description = Resources.Resources.AC_Hatch_Comp_IParam2_Description, Access = GH_ParamAccess.item });
            // Optional; an empty settings input keeps the hatch at the settings from its
            // constructor.
            pManager.AddParameter(new ArchiCAD.PersistentParameters.Settings.Hatch { Name = Resources.Resources.AC_Hatch_Comp_IParam3_Name, NickName = Resources.Resources.AC_Hatch_Comp_IParam3_NickName, Description = Resources.Resources.AC_Hatch_Comp_IParam3_Description, Access = GH_ParamAccess.item, Optional = true });       
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Hatch { Name = Resources.Resources.AC_Hatch_Comp_OParam1_Name, NickName = Resources.Resources.AC_Hatch_Comp_OParam1_NickName, Description = Resources.Resources.AC_Hatch_Comp_OParam1_Description, Access = GH_ParamAccess.item });
        }

        /// <summary>
        /// This method is called by Grasshopper when the component is definitively applied to the application. 
        /// </summary>
        /// <param name="document">The Grasshopper document</param>
        public override void AddedToDocument(GH_Document document)
        {
            // Indices start at 1 because input 0 belongs to the base and is relabelled there. This
            // method relabels inputs 1 to 3 and output 0 from resources so nicknames follow the
            // full-names setting.
            Params.Input[1].Name = Resources.Resources.AC_Hatch_Comp_IParam1_Name;
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam1_Name : Resources.Resources.AC_Hatch_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Hatch_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Hatch_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam2_Name : Resources.Resources.AC_Hatch_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Hatch_Comp_IParam2_Description;

            Params.Input[3].Name = Resources.Resources.AC_Hatch_Comp_IParam3_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_IParam3_Name : Resources.Resources.AC_Hatch_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Hatch_Comp_IParam3_Description;

            Params.Output[0].Name = Resources.Resources.AC_Hatch_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Hatch_Comp_OParam1_Name : Resources.Resources.AC_Hatch_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Hatch_Comp_OParam1_Description;

            // Called last, so the base relabels input 0 after these inputs are set.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// This is the method where everything happens. This code generate the proceduralized portrayal.
        /// </summary>
        /// <param name="dataAccess">This is the class where you can find all the Inputs/Outputs</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Aborts through ArgumentException when synchronize is off, before any geometry is
            // read.
            base.SolveInstanceInternal(dataAccess);

            ArchiCAD.Types.AC_Curve curve = null;
            // The geometry input is read as an AC_Curve. Input that does not yield a valid one
            // ends the solve with no message and no output.
            if (!dataAccess.GetData(1, ref curve) || !curve.IsValid) return;

            Ref<GeneralViewpoint> viewpoint = null;
            // The viewpoint chooses the view the hatch is created in. A missing or invalid one
            // ends the solve quietly.
            if (!dataAccess.GetData(2, ref viewpoint) || !viewpoint.IsValid) return;
            
            var fill = new ArchiCAD.Base.AC_Hatch(curve.Value, viewpoint.Value);

            Settings<ArchiCAD.Model.Settings.Hatch> settings = null;
            // Settings are applied only when supplied; GetData returns false for the empty
            // optional input.
            if (dataAccess.GetData(3, ref settings))
            {
                fill.Settings = settings.Value;
            }

            dataAccess.SetData(0, new ArchiCAD.Types.AC_Hatch(fill));
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Must match the "FillComponent" key in Write. A NullReferenceException here (older
                // files) is tolerated, and the base data is still read.
                reader.GetVersion("FillComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// This code do not need to be changed :)
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // Written before the base "BaseComponent" version.
            writer.SetVersion("FillComponent", mVersion);
            return base.Write(writer);
        }
    }
}
