/*
 * Defines a hidden, Obsolete Grasshopper slab component whose solve step only writes null to its
 * single output. It still registers the slab inputs and output, so existing definitions keep their
 * layout. RegisterInputParams appends a curve input and an optional slab-settings input after
 * whatever the AC_Elem base registers. AddedToDocument reapplies resource names, nicknames and
 * descriptions to inputs 1 and 2 and output 0 before deferring to the base. Write stores a version
 * under "AC_SlabComponent" ahead of the base state, and Read fetches that key and then defers to
 * the base Read on either outcome.
 */
using System;
using System.Drawing;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;


namespace ArchiCAD.Components
{
[Obsolete]
public sealed class AC_Slab_V1 : AC_Elem
    {
        /// <summary>
        /// Set once to 1.0.0 in the constructor and written by Write under the component's key.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Slab;

        /// <summary>
        /// Grasshopper matches saved components to this class by this GUID, so changing it would
        /// leave existing definitions unable to resolve the component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A217DC63-7561-4E37-AA75-1430010B58AD}");

        /// <summary>
        /// A hidden exposure keeps the component off the toolbar, while files that already contain
        /// it can still load it.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Slab_V1() :
            base(Resources.Resources.AC_Slab_Comp_Name, 
                 Resources.Resources.AC_Slab_Comp_NickName, 
                 Resources.Resources.AC_Slab_Comp_Description, 
                 Resources.Resources.AC_ARCHICAD, 
                 Resources.Resources.AC_Design)
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter _Formatter = new GH_HtmlFormatter(this);
            // The remark uses the warning palette and is appended after the base help text, so it
            // appears below the inherited help.
            _Formatter.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark, GH_HtmlFormatterPalette.Warning, GH_HtmlFormatterPalette.Grey);

            return base.HtmlHelp_Source() + _Formatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam1_NickName,
               Description = Resources.Resources.AC_Slab_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentParameters.Settings.Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Slab_Comp_IParam2_Description,
                Optional = true
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParams.AC_Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Slab_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Indices 1 and 2 line up with the curve and settings inputs only if the base
            // registers exactly one input before them.
            Params.Input[1].Name = Resources.Resources.AC_Slab_Comp_IParam1_Name;
            // With CanvasFullNames on, the canvas label shows the full name instead of the short
            // nickname.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam1_Name : Resources.Resources.AC_Slab_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Slab_Comp_IParam1_Description;

            Params.Input[2].Name = Resources.Resources.AC_Slab_Comp_IParam2_Name;
            Params.Input[2].NickName =CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_IParam2_Name : Resources.Resources.AC_Slab_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Slab_Comp_IParam2_Description;

            Params.Output[0].Name = Resources.Resources.AC_Slab_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames ? Resources.Resources.AC_Slab_Comp_OParam1_Name :Resources.Resources. AC_Slab_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Slab_Comp_OParam1_Description;

            // The base runs after the labels are set, so it sees the updated names.
            base.AddedToDocument(document);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // No slab is built: output 0 always receives null, whatever the inputs hold.
            dataAccess.SetData(0, null);
        }

        public override bool Read(GH_IReader reader)
        {
            // Reading the version key is the only check made on the file. A NullReferenceException
            // here means the key is absent, and the base state is still read.
            try
            {
                reader.GetVersion("AC_SlabComponent");
            }
            catch (NullReferenceException)
            {
                // Without the key, the same base Read still runs, so older files without a version
                // entry still load.
                return base.Read(reader);
            }

            // The fetched version is not kept, so a stored value other than 1.0.0 is read exactly
            // like 1.0.0.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // This key must match the one Read fetches, or the version written here is never found
            // on reload.
            writer.SetVersion("AC_SlabComponent", mVersion);

            return base.Write(writer);
        }
    }
}
