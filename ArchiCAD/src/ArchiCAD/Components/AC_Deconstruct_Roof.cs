/*
 * Turns a roof element from its input into three outputs: its outline curve, a list of preview
 * breps and its settings object. The constructor passes display texts to AC_Deconstruct_Brep and
 * sets the version stamp, and Grasshopper then registers the base inputs ahead of the roof input.
 * A solve first runs the base step, then copies the roof's values out only when the input was read
 * and the element reports itself deconstructed. Write stores the version under a fixed key before
 * the base data is written, and Read looks up that same key before handing over to the base.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    ///     This class decomposes an ArchiCAD element into a grasshopper compatible element
    /// </summary>
    public sealed class AC_Deconstruct_Roof : AC_Deconstruct_Brep
    {
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.PlaneRoof_deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper uses this fixed identity to match saved instances to this class, so
            // changing it stops existing documents from finding the component.
            get { return new Guid("{DF6CFAAF-400B-4FEF-A0C4-D3B55300BA48}"); }
        }

        public override string MenuName
        {
            get { return Resources.Resources.AC_Deconstruct_Roof_Comp_Menu_Name; }
        }

        public override string SelectorName
        {
            get { return Resources.Resources.AC_Deconstruct_Roof_Comp_Selector_Name; }
        }

        public override Bitmap SelectorImage
        {
            get { return Resources.ImageResources.AC_Deconstruct_Roof_Comp_Selector_Image; }
        }

        /// <summary>
        /// Holds the version stamp that Write stores; Read fetches the stored stamp but nothing
        /// acts on it.
        /// </summary>
        private readonly GH_Version mVersion;

        public AC_Deconstruct_Roof() : base(
            Resources.Resources.AC_Deconstruct_Roof_Comp_Name,
            Resources.Resources.AC_Deconstruct_Roof_Comp_NickName,
            Resources.Resources.AC_Deconstruct_Roof_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(3, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var mHtmlFormatter = new GH_HtmlFormatter(this);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_Roof_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Success, GH_HtmlFormatterPalette.Neutral);
            // The base help text comes first, and the roof remark is appended after it.
            return base.HtmlHelp_Source() + mHtmlFormatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The base inputs are registered before the roof input, so they come first in the
            // input list.
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Roof
            {
                Name = Resources.Resources.AC_Roof_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Roof_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // This registration order fixes the output indices used in SolveInstanceInternal: 0 is
            // the curve, 1 the brep list and 2 the settings. Reordering these calls means changing
            // those indices too.
            pManager.AddParameter(new PersistentParams.AC_Curve
            {
                Name = Resources.Resources.AC_Roof_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Roof_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Roof_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            // Uses list access because GenerateBrepPreview yields a collection, which is set with
            // SetDataList.
            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.Resources.AC_Decons_Roof_Comp_OParam2_Name,
                NickName = Resources.Resources.AC_Decons_Roof_Comp_OParam2_NickName,
                Description = Resources.Resources.AC_Decons_Roof_Comp_OParam2_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new PersistentParameters.Settings.Roof
            {
                Name = Resources.Resources.AC_Roof_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Roof_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Roof_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterSurfaceTypes()
        {
            // The base surface types are registered first, then the seventeen roof entries in
            // numeric order.
            base.RegisterSurfaceTypes();
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_5);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_6);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_7);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_8);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_9);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_10);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_11);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_12);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_13);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_14);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_15);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_16);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Roof_17);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base step runs even when no usable roof arrives, because the early return comes
            // after it.
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Roof roofElement = null;
            // The || short-circuits, so IsDeconstructed is read only after GetData succeeded. A
            // failed read, or an element not marked deconstructed, leaves all three outputs unset.
            if (!dataAccess.GetData(0, ref roofElement) || !roofElement.IsDeconstructed)
                return;

            dataAccess.SetData(0, roofElement.Value.Curve);
            dataAccess.SetDataList(1, roofElement.Value.GenerateBrepPreview());
            dataAccess.SetData(2, roofElement.Value.Settings);
        }

        public override bool Read(GH_IReader reader)
        {
            // The version entry's value is read and ignored.
            try
            {
                reader.GetVersion("AC_PlaneRoofDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A document without the version entry still reaches the base read.
                return base.Read(reader);
            }

            // Both paths end in the same base read, so the stored version never changes how the
            // data loads.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // This key must match the one Read looks up. The version is set before base.Write is
            // called.
            writer.SetVersion("AC_PlaneRoofDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
