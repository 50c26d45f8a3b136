/*
 * Breaks a slab element into its outline curve, a list of preview breps and its settings, on three
 * outputs. It follows the AC_Deconstruct_Brep pattern: base inputs come before the slab input,
 * base surface types come before the five slab ones, and the base solve step runs before the slab
 * values are copied out. The 3.0.0 version is written under a fixed key and read back, unused,
 * before the base data loads.
 */
using ArchiCAD.Types;
using ArchiCAD.Resources;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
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
    public sealed class AC_Deconstruct_Slab : AC_Deconstruct_Brep
    {
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Slab_deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper uses this fixed identity to match saved instances to this class, so
            // changing it breaks loading of existing documents.
            get { return new Guid("{5D95C7AC-A1F8-457B-AA24-5058663AB0E6}"); }
        }

        public override string MenuName
        {
            get { return Resources.Resources.AC_Deconstruct_Slab_Comp_Menu_Name; }
        }

        public override string SelectorName
        {
            get { return Resources.Resources.AC_Deconstruct_Slab_Comp_Selector_Name; }
        }

        public override Bitmap SelectorImage
        {
            get { return Resources.ImageResources.AC_Deconstruct_Slab_Comp_Selector_Image; }
        }

        /// <summary>
        /// Holds the version stamp written by Write; Read fetches it back without using it.
        /// </summary>
        private readonly GH_Version mVersion;

        public AC_Deconstruct_Slab() : base(
            Resources.Resources.AC_Deconstruct_Slab_Comp_Name,
            Resources.Resources.AC_Deconstruct_Slab_Comp_NickName,
            Resources.Resources.AC_Deconstruct_Slab_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(3, 0, 0);
        }

        protected override string HtmlHelp_Source()
        {
            var mHtmlFormatter = new GH_HtmlFormatter(this);
            // This remark uses the Green and Gray palette entries, while the other deconstructors
            // use Success and Neutral. It is appended after the base help.
            mHtmlFormatter.AddRemark(Resources.Resources.AC_Slab_Comp_Html_Remark,
                GH_HtmlFormatterPalette.Green, GH_HtmlFormatterPalette.Gray);
            return base.HtmlHelp_Source() + mHtmlFormatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            pManager.AddParameter(new PersistentParams.AC_Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Slab_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The registration order gives output 0 the curve, 1 the brep list and 2 the settings,
            // matching SolveInstanceInternal.
            pManager.AddParameter(new PersistentParams.AC_Curve
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Slab_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Brep
            {
                Name = Resources.Resources.AC_Decons_Slab_Comp_OParam2_Name,
                NickName = Resources.Resources.AC_Decons_Slab_Comp_OParam2_NickName,
                Description = Resources.Resources.AC_Decons_Slab_Comp_OParam2_Description,
                Access = GH_ParamAccess.list
            });

            // No Access is set on the settings output, so it keeps whatever default the parameter
            // type carries.
            pManager.AddParameter(new PersistentParameters.Settings.Slab
            {
                Name = Resources.Resources.AC_Slab_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Slab_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Slab_Comp_IParam2_Description
            });
        }

        protected override void RegisterSurfaceTypes()
        {
            // The base surface types are registered first, then the five slab entries.
            base.RegisterSurfaceTypes();
            RegisterSurfaceType(Resources.Resources.SurfaceType_Slab_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Slab_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Slab_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Slab_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Slab_5);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Slab slabElement = null;
            // The || short-circuits, so IsDeconstructed is read only when GetData succeeded.
            // Otherwise the method returns with the outputs unset, after the base step has already
            // run.
            if (!dataAccess.GetData(0, ref slabElement) || !slabElement.IsDeconstructed)
                return;

            dataAccess.SetData(0, slabElement.Value.Curve);
            // GenerateBrepPreview builds the preview on each solve, and its result goes to the
            // list output.
            dataAccess.SetDataList(1, slabElement.Value.GenerateBrepPreview());
            dataAccess.SetData(2, slabElement.Value.Settings);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                reader.GetVersion("AC_SlabDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // Documents lacking this entry are still passed on to the base.
                return base.Read(reader);
            }

            // Whether or not the version entry exists, loading continues through the same base
            // read.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one read back in Read.
            writer.SetVersion("AC_SlabDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
