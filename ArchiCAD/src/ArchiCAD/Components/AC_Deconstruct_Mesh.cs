/*
 * Defines a Grasshopper component that breaks one mesh element into its points, a curve, a Brep
 * preview and its settings. It builds on AC_Deconstruct_Brep: each override first calls the base
 * class, then adds mesh-specific parameters, surface types or outputs. SolveInstanceInternal runs
 * the base solve before reading the mesh and fills outputs by index in the order they were
 * registered. Persistence wraps the base data with a "MeshDeconstructComponent" version chunk that
 * Read fetches but does not evaluate.
 */
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using System;

namespace ArchiCAD.Components {
    /// <summary>
    /// Mesh variant of the Brep deconstruct component; it extends the base with a mesh input, four
    /// outputs and five extra surface types.
    /// </summary>
    public sealed class AC_Deconstruct_Mesh : AC_Deconstruct_Brep {

        #region Fields

        /// <summary>
        /// Set to 2.0.0 in the constructor and written by Write. Read ignores the stored value.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion Fields

        #region GH_Object

        protected override System.Drawing.Bitmap Icon => ImageResources.Mesh_deco;

        /// <summary>
        /// Fixed GUID by which Grasshopper recognises this component in saved definitions; it must
        /// stay unchanged for old files to load.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{0C28EC5D-7D68-4F98-AF99-D0865AEA327B}"); } }

        public override string MenuName => Resources.Resources.AC_Deconstruct_Mesh_Comp_Menu_Name;

        public override string SelectorName => Resources.Resources.AC_Deconstruct_Mesh_Comp_Selector_Name;

        public override System.Drawing.Bitmap SelectorImage => ImageResources.AC_Deconstruct_Mesh_Comp_Selector_Image;

        #endregion GH_Object

        #region Constructors

        public AC_Deconstruct_Mesh() :
            base(
                Resources.Resources.AC_Deconstruct_Mesh_Comp_Name,
                Resources.Resources.AC_Deconstruct_Mesh_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Mesh_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct
            ) {

            mVersion = new GH_Version(2, 0, 0);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Appends the mesh remark to the help text that the base class produces.
        /// </summary>
        protected override string HtmlHelp_Source() {
            var formatter = new GH_HtmlFormatter(this);

            formatter.AddRemark(Resources.Resources.AC_Mesh_Comp_Html_Remark, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Standard);

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // The mesh input is added after the base inputs.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Mesh() {

                Name = Resources.Resources.AC_Mesh_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Mesh_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Mesh_Comp_OParam1_Description,
                Access = GH_ParamAccess.item

            });
        }

        /// <summary>
        /// Points (index 0) and the Brep preview (index 2) use list access, while the curve (1) and
        /// the settings (3) are single items. SolveInstanceInternal uses SetDataList and SetData on
        /// exactly those indices.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.AddParameter(new Param_Point() {

                Name = Resources.Resources.AC_Mesh_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Mesh_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Mesh_Comp_IParam1_Description,
                Access = GH_ParamAccess.list

            });

            pManager.AddParameter(new Param_Curve() {

                Name = Resources.Resources.AC_Mesh_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Mesh_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Mesh_Comp_IParam3_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new Param_Brep() {

                Name = Resources.Resources.AC_Decons_Mesh_Comp_OParam3_Name,
                NickName = Resources.Resources.AC_Decons_Mesh_Comp_OParam3_NickName,
                Description = Resources.Resources.AC_Decons_Mesh_Comp_OParam3_Description,
                Access = GH_ParamAccess.list

            });

            pManager.AddParameter(new Mesh() {

                Name = Resources.Resources.AC_Mesh_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Mesh_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Mesh_Comp_IParam2_Description,
                Access = GH_ParamAccess.item

            });
        }

        protected override void RegisterSurfaceTypes() {
            // The base list of surface types is registered first, and the five mesh types are
            // appended after it in resource order.
            base.RegisterSurfaceTypes();

            RegisterSurfaceType(Resources.Resources.SurfaceType_Mesh_1);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Mesh_2);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Mesh_3);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Mesh_4);
            RegisterSurfaceType(Resources.Resources.SurfaceType_Mesh_5);
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            // The base solve runs before the mesh is read, so it takes place even when the mesh
            // input is missing or not deconstructed.
            base.SolveInstanceInternal(dataAccess);

            Types.AC_Mesh mesh = null;
            // Without a deconstructed mesh, the method returns and leaves all four mesh outputs
            // unset.
            if (!dataAccess.GetData(0, ref mesh) || !mesh.IsDeconstructed)
                return;

            // The whole point collection goes to one list output instead of one item per solve.
            dataAccess.SetDataList(0, mesh.Value.Points);
            dataAccess.SetData(1, mesh.Value.Curve);
            // A new Brep preview list is generated on every solve from the mesh value and is not
            // cached here.
            dataAccess.SetDataList(2, mesh.Value.GenerateBrepPreview());
            dataAccess.SetData(3, mesh.Value.Settings);
        }

        public override bool Read(GH_IReader reader) {
            try {
                // A missing chunk throws, and the base data is still read.
                reader.GetVersion("MeshDeconstructComponent");
            }
            catch (NullReferenceException) {
                return base.Read(reader); // <== Needed for upwards compatibility
            }
            // Both branches call base.Read; the looked-up version changes nothing about how the
            // rest is read.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // The chunk is written before the base data under the same key that Read looks up.
            writer.SetVersion("MeshDeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Methods
    }
}
