/*
 * Provides a Grasshopper component that splits an ArchiCAD wall into its curve, a list of preview
 * Breps and its wall settings. It builds on AC_Deconstruct_Brep. Input registration, surface type
 * registration and solving each run the base step first and then add the wall-specific part.
 * Output registration adds only the three wall outputs. Eleven wall surface types are registered
 * after the base ones. Read and Write handle a 2.0.0 version entry under a wall-specific chunk
 * name ahead of the base data.
 */
using System;
using System.Drawing;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;
using GH_IO.Types;

using ArchiCAD.Base;
using ArchiCAD.Types;

using ArchiCAD.Resources;
using AC_Type_Wall = ArchiCAD.Types.AC_Wall;
using ArchiCAD.PersistentParams;
using WallSettings = ArchiCAD.PersistentParameters.Settings.Wall;
using ArchiCAD.PersistentParameters.Settings;

namespace ArchiCAD.Components
{
    public sealed class AC_Deconstruct_Wall : AC_Deconstruct_Brep
    {
        #region Private Fields
        /// <summary>
        /// Version 2.0.0, written under DeconstructWallComponent on every Write.
        /// </summary>
        private readonly GH_Version mVersion;
        #endregion

        #region Properties
        protected override Bitmap Icon
        {
            get { return Resources.ImageResources.Wall_deco; }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved instances to this component type by this GUID, so it has
            // to stay constant for existing files to load.
            get { return new System.Guid("{CE3CBEFA-2B67-4951-84B2-098124DD4BC7}"); }
        }

        /// <summary>
        /// Menu name, selector name and selector image all come from resources, so their text and
        /// image are changed there rather than here.
        /// </summary>
        public override string MenuName
        {
            get { return Resources.Resources.AC_Deconstruct_Wall_Comp_Menu_Name; }
        }
        public override string SelectorName
        {
            get { return Resources.Resources.AC_Deconstruct_Wall_Comp_Selector_Name; }
        }
        public override Bitmap SelectorImage
        {
            get { return Resources.ImageResources.AC_Deconstruct_Wall_Comp_Selector_Image; }
        }
        #endregion

        #region Constructors
        public AC_Deconstruct_Wall()
          : base(ArchiCAD.Resources.Resources.AC_Deconstruct_Wall_Comp_Name,
            ArchiCAD.Resources.Resources.AC_Deconstruct_Wall_Comp_NickName,
            ArchiCAD.Resources.Resources.AC_Deconstruct_Wall_Comp_Description,
            ArchiCAD.Resources.Resources.AC_ARCHICAD,
            ArchiCAD.Resources.Resources.AC_Deconstruct)
        {
            mVersion = new GH_Version(2, 0, 0);
        }
        #endregion

        #region Help
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this);

            // The wall remark is added with the warning palette and appended after whatever the
            // base help returns.
            htmlFormatter.AddRemark(Resources.Resources.AC_Wall_Comp_Html_Remark, GH_HtmlFormatterPalette.DullHicontrast, GH_HtmlFormatterPalette.Warning);

            return base.HtmlHelp_Source() + htmlFormatter.HtmlFormat();
        }
        #endregion

        #region Input and output
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            // Item access: one wall per solve iteration.
            pManager.AddParameter(new PersistentParams.AC_Wall() { Name = Resources.Resources.AC_Wall_Comp_OParam1_Name, NickName = Resources.Resources.AC_Wall_Comp_OParam1_NickName, Description = Resources.Resources.AC_Decons_Wall_Comp_OParam1_Description, Access = GH_ParamAccess.item });
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output indices follow this order (0 curve, 1 Brep list, 2 settings) and must match
            // the SetData and SetDataList calls in SolveInstanceInternal.
            pManager.AddParameter(new Param_Curve() { Name = Resources.Resources.AC_Wall_Comp_IParam1_Name, NickName = Resources.Resources.AC_Wall_Comp_IParam1_NickName, Description = Resources.Resources.AC_Decons_Wall_Comp_IParam1_Description, Access = GH_ParamAccess.item });

            // List access is required because index 1 is filled with SetDataList from the wall's
            // preview Breps.
            pManager.AddParameter(new Param_Brep() { Name = Resources.Resources.AC_Decons_Wall_Comp_OParam2_Name, NickName = Resources.Resources.AC_Decons_Wall_Comp_OParam2_NickName, Description = Resources.Resources.AC_Decons_Wall_Comp_OParam2_Description, Access = GH_ParamAccess.list });

            pManager.AddParameter(new PersistentParameters.Settings.Wall() { Name = Resources.Resources.AC_Wall_Comp_IParam2_Name, NickName = Resources.Resources.AC_Wall_Comp_IParam2_NickName, Description = Resources.Resources.AC_Wall_Comp_IParam2_Description, Access = GH_ParamAccess.item });
        }
        #endregion

        #region Surface Types
        protected override void RegisterSurfaceTypes()
        {
            // Base surface types are registered first, so the eleven wall types follow them in
            // registration order.
            base.RegisterSurfaceTypes();

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_1);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_2);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_3);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_4);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_5);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_6);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_7);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_8);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_9);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_10);

            RegisterSurfaceType(Resources.Resources.SurfaceType_Wall_11);
        }
        #endregion

        #region Solve
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // The base solve runs before any wall output is set, and it runs whether or not a wall
            // is read.
            base.SolveInstanceInternal(dataAccess);

            AC_Type_Wall wall = null;

            // Outputs stay unset when no wall is read or the wall is not deconstructed; the
            // short-circuit avoids touching IsDeconstructed after a failed GetData.
            if (dataAccess.GetData(0, ref wall) && wall.IsDeconstructed)
            {
                dataAccess.SetData(0, wall.Value.Curve);
                // The Brep list comes from a call on the wall during each solve rather than from a
                // stored field.
                dataAccess.SetDataList(1, wall.Value.GenerateBrepPreview());
                dataAccess.SetData(2, wall.Value.Settings);
            }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// The version value read back is discarded, so the stored version does not change how base
        /// data is loaded.
        /// </summary>
        public override Boolean Read(GH_IReader reader)
        {
            try
            {
                // A missing chunk throws a NullReferenceException, and base.Read still runs.
                reader.GetVersion("DeconstructWallComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override Boolean Write(GH_IWriter writer)
        {
            // The chunk name must match the one Read probes, otherwise Read would always take the
            // exception path.
            writer.SetVersion("DeconstructWallComponent", mVersion);

            return base.Write(writer);
        }
        #endregion
    }
}
