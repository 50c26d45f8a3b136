/*
 * Two Grasshopper components split an ARCHICAD stair or railing wrapper back into its parts.
 * AC_Deconstruct_Stair outputs the stair's curve, its integer segment-type list and its settings;
 * AC_Deconstruct_Railing outputs a railing's curve and settings. Each one extends the base
 * component's help text and input list with its own element input. Each also records its own
 * version under a fixed key when the document is written, and reads that key back before handing
 * the rest of the reading to the base class.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using System;
using System.Drawing;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Parameters;
using ArchiCAD.Resources;

namespace ArchiCAD.Components
{
    //---------------------------------------
    public sealed class AC_Deconstruct_Stair : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Component format version; Write stores it under the "AC_StairDeconstructComponent" key.
        /// </summary>
        GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return ImageResources.Stair_deco; }
        }

        /// <summary>
        /// The GUID identifies the component in saved documents, so changing it would stop existing
        /// files from finding this stair component.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{777177E0-30D7-4291-8EA5-04E49D57E7A4}"); } }

        public override GH_Exposure Exposure
        {
            // A hidden exposure keeps the component off the toolbar panels, but documents that
            // already use it still load it.
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Stair()
            : base(Resources.Resources.AC_Deconstruct_Stair_Comp_Name,
                Resources.Resources.AC_Deconstruct_Stair_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Stair_Comp_Description, Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            // Starts at 1.0.0; Write persists this exact value.
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter altHtml = new GH_HtmlFormatter(this);
            altHtml.AddRemark(Resources.Resources.AC_Stair_Comp_Html_Remark, GH_HtmlFormatterPalette.Chocolate, GH_HtmlFormatterPalette.Peru);

            // The base help comes first and the stair remark is appended after it, so both texts
            // appear together.
            return base.HtmlHelp_Source() + altHtml.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // The base inputs are registered before the stair input, so they come first in the
            // input order.
            base.RegisterInputParams(pManager);

            // Item access means SolveInstance receives a single stair per run, not a list.
            pManager.AddParameter(new PersistentParams.AC_Stair()
            {
                Name = Resources.Resources.AC_Stair_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Stair_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Stair_Comp_OParam1_Description,
                Access = GH_ParamAccess.item //item
            });
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Output order is fixed: 0 is the curve, 1 is the segment types and 2 is the settings,
            // matching the SetData indices in SolveInstance.
            pManager.AddCurveParameter(
                Resources.Resources.AC_Stair_Comp_IParam1_Name,
                Resources.Resources.AC_Stair_Comp_IParam1_NickName,
                Resources.Resources.AC_Stair_Comp_IParam1_Description,
                GH_ParamAccess.item); // item - list - tree

            // Segment types use list access because a stair yields several integers, which
            // SetDataList fills.
            pManager.AddIntegerParameter(
                Resources.Resources.AC_Stair_Comp_IParam2_Name,
                Resources.Resources.AC_Stair_Comp_IParam2_NickName,
                Resources.Resources.AC_Stair_Comp_IParam2_Description,
                GH_ParamAccess.list); //item - list; 

            pManager.AddParameter(new PersistentParams.AC_Stair_Settings()
            {
                Name = Resources.Resources.AC_Stair_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Stair_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Stair_Comp_IParam3_Description,
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                //Input
                Types.AC_Stair stair = null;
                // If no stair arrives, or the stair is invalid, the method returns before setting
                // any output, so the outputs stay empty for that run.
                if (!dataAccess.GetData(0, ref stair)) return;
                if (!stair.IsValid) return;

                //Output
                dataAccess.SetData(0, stair.Value.Curve);
                dataAccess.SetDataList(1, stair.Value.SegmentType);
                dataAccess.SetData(2, stair.Value.Settings);
            }
            catch (Exception exc)
            {
                // Any exception while reading or writing data becomes an error message on the
                // component and does not propagate.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
            }

        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // Reads the version that Write stored under the same key, so the two key strings
                // must stay identical.
                GH_Version version = reader.GetVersion("AC_StairDeconstructComponent");
                int major = version.major;
            }
            catch (Exception ex)
            {
                // Only a NullReferenceException is swallowed, so reading continues into base.Read;
                // every other exception is rethrown.
                if (ex.GetType() == typeof(NullReferenceException))
                { }
                else throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version is written before the base data, under the key that Read looks up.
            writer.SetVersion("AC_StairDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }

    //---------------------------------------
    public sealed class AC_Deconstruct_Railing : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Railing format version; Write stores it under the "AC_RailingDeconstructComponent" key.
        /// </summary>
        GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get { return ImageResources.Railing_deco; }
        }

        /// <summary>
        /// This fixed GUID ties saved documents to this railing component, separate from the stair
        /// GUID.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{2888A955-F662-4678-A1E4-9A870004C896}"); } }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        public AC_Deconstruct_Railing()
            : base(Resources.Resources.AC_Deconstruct_Railing_Comp_Name,
                Resources.Resources.AC_Deconstruct_Railing_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Railing_Comp_Description, Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct)
        {
            // Starts at 1.0.0, the same starting value as the stair component.
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter altHtml = new GH_HtmlFormatter(this);
            altHtml.AddRemark(Resources.Resources.AC_Railing_Comp_Html_Remark, GH_HtmlFormatterPalette.Chocolate, GH_HtmlFormatterPalette.Peru);

            // The railing remark is appended after the base help.
            return base.HtmlHelp_Source() + altHtml.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Base inputs are registered first, and the railing input follows them.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Railing()
            {
                Name = Resources.Resources.AC_Railing_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Railing_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Railing_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Output 0 is the curve and output 1 is the settings; there is no segment-type output
            // here, unlike the stair.
            pManager.AddCurveParameter(
                Resources.Resources.AC_Railing_Comp_IParam1_Name,
                Resources.Resources.AC_Railing_Comp_IParam1_NickName,
                Resources.Resources.AC_Railing_Comp_IParam1_Description,
                GH_ParamAccess.item); //item - list - tree

            pManager.AddParameter(new PersistentParams.AC_Railing_Settings()
            {
                Name = Resources.Resources.AC_Railing_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Railing_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Railing_Comp_IParam2_Description,
            });
        }

        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                //Input
                Types.AC_Railing railing = null;
                // With no railing or an invalid one, the method returns early and no outputs are
                // set.
                if (!dataAccess.GetData(0, ref railing)) return;
                if (!railing.IsValid) return;

                //Output
                dataAccess.SetData(0, railing.Value.Curve);
                // The output indices must match the registration order in RegisterOutputParams.
                dataAccess.SetData(1, railing.Value.Settings);
            }
            catch (Exception exc)
            {
                // Exceptions are reported as error messages on the component instead of being
                // rethrown.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
            }

        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The key must match the one used in Write.
                GH_Version version = reader.GetVersion("AC_RailingDeconstructComponent");
                int major = version.major;
            }
            catch (Exception ex)
            {
                // A NullReferenceException is ignored so that base.Read still runs; any other
                // exception is rethrown.
                if (ex.GetType() == typeof(NullReferenceException))
                { }
                else throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Stores the railing version before the base data, under the key that Read expects.
            writer.SetVersion("AC_RailingDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }


}
