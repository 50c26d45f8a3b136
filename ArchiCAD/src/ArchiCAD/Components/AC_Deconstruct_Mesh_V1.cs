using System;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Types;
using ArchiCAD.PersistentParams;
using PersistentSettings = ArchiCAD.PersistentParameters.Settings;
using ImageResources = ArchiCAD.Resources.ImageResources;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Component Class to de-construct AC_Mesh instances.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Mesh_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamp saved under this component's own key; set once in the constructor.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The De-construct Mesh component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Mesh_deco;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{36888315-7026-4A5A-B03B-53E38FDAEE9F}");

        /// <summary>
        /// Gets the exposure for this component. This component is hidden.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Mesh_V1 component..
        /// </summary>
        public AC_Deconstruct_Mesh_V1()
          : base(Resources.AC_Deconstruct_Mesh_Comp_Name,
                 Resources.AC_Deconstruct_Mesh_Comp_NickName,
                 Resources.AC_Deconstruct_Mesh_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Stays 1.0.0 for compatibility with files saved earlier; Read fetches the stamp
            // without checking its value.
            mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        /// <summary>
        /// Gets the help string to use for this component.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(iObj: this);
            // The remark follows the base help text in the final page.
            formatter.AddRemark(Resources.AC_Mesh_Comp_Html_Remark, palette: Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Info, palette1: Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Warning);

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        #region Register I/O
        /// <summary>
        /// Register all parameters in the input parameter manager.
        /// </summary>
        /// <param name="pManager">Adds input parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // Registered after any base inputs; SolveInstanceInternal assumes this is input index
            // 0.
            pManager.AddParameter(new PersistentParams.AC_Mesh()
            {
                Name = Resources.AC_Mesh_Comp_OParam1_Name,
                NickName = Resources.AC_Mesh_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Mesh_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Register all parameters in the output parameter manager.
        /// </summary>
        /// <param name="pManager">Adds output parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Fixed output order: 0 points (list), 1 curve, 2 settings. The indices in
            // SolveInstanceInternal depend on it, as do saved wires.
            pManager.AddParameter(new Param_Point()
            {
                Name = Resources.AC_Mesh_Comp_IParam1_Name,
                NickName = Resources.AC_Mesh_Comp_IParam1_NickName,
                Description = Resources.AC_Mesh_Comp_IParam1_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.AC_Mesh_Comp_IParam3_Name,
                NickName = Resources.AC_Mesh_Comp_IParam3_NickName,
                Description = Resources.AC_Mesh_Comp_IParam3_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentSettings.Mesh()
            {
                Name = Resources.AC_Mesh_Comp_IParam2_Name,
                NickName = Resources.AC_Mesh_Comp_IParam2_NickName,
                Description = Resources.AC_Mesh_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });
        }
        #endregion

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="dataAccess">The DA object can be used to retrieve data from input parameters and 
        /// to store data in output parameters.</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess)
        {
            // Get the input mesh:
            Types.AC_Mesh filter = null;
            // Short-circuit order keeps IsDeconstructed from being read when no mesh arrived; in
            // either failing case the outputs stay empty.
            if (!dataAccess.GetData(0, ref filter) || !filter.IsDeconstructed)
            {
                return;
            }

            // Return available parameters
            dataAccess.SetDataList(0, filter.Value.Points);
            // The parameter declared third sits at output index 1, the curve slot; the settings
            // parameter declared fourth sits at index 2.
            dataAccess.SetData(1, filter.Value.Curve);
            dataAccess.SetData(2, filter.Value.Settings);
        }

        /// <summary>
        /// Handles the reading of the GH_IO version.
        /// </summary>
        /// <param name="reader">The reader, to be used to read version info.</param>
        /// <returns>The result of the base reader.</returns>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The version value is ignored; only whether reading throws NullReferenceException
                // matters.
                reader.GetVersion("MeshDeconstructComponent");
            }
            catch (NullReferenceException)
            {
                // A missing version entry from older files is tolerated, and the base data is still
                // read.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Handles the writing of the GH_IO version.
        /// </summary>
        /// <param name="writer">The writer, to be used to write version info.</param>
        /// <returns>The result of the base writer.</returns>
        public override bool Write(GH_IWriter writer)
        {
            // Must use the same key string as Read.
            writer.SetVersion("MeshDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
