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
    /// Component Class to de-construct AC_Hatch instances.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Hatch_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamp written under this component's own key on save; it is fixed per instance
        /// and never changes after construction.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The De-construct Hatch component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Fill_deco;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{DEEF5256-768E-4284-9D78-9884D1D716DC}");

        /// <summary>
        /// Gets the exposure for this component. This component is hidden.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Hatch_V1 component.
        /// </summary>
        public AC_Deconstruct_Hatch_V1()
          : base(Resources.AC_Decons_Hatch_Comp_Name,
                 Resources.AC_Decons_Hatch_Comp_NickName,
                 Resources.AC_Decons_Hatch_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Kept at 1.0.0 because files already saved with this component carry this stamp; Read
            // fetches it but does not compare it.
            mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        /// <summary>
        /// Gets the help string to use for this component.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(iObj: this);
            // The remark is appended after the base help text, so both the base description and
            // this note appear on the help page.
            formatter.AddRemark(Resources.AC_Hatch_Comp_Html_Remark, palette: Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Info, palette1: Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Warning);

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
            // The hatch input comes after whatever inputs the base class registers, so its index
            // depends on the base registering nothing; SolveInstanceInternal reads it at index 0.
            pManager.AddParameter(new PersistentParams.AC_Hatch()
            {
                Name = Resources.AC_Hatch_Comp_OParam1_Name,
                NickName = Resources.AC_Hatch_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Hatch_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Register all parameters in the output parameter manager.
        /// </summary>
        /// <param name="pManager">Adds output parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Output order is fixed: index 0 geometry, 1 viewpoint, 2 settings.
            // SolveInstanceInternal writes by these indices, so reordering breaks the mapping and
            // saved wires.
            pManager.AddParameter(new Param_Geometry()
            {
                Name = Resources.AC_Decons_Hatch_Comp_OParam1_Name,
                NickName = Resources.AC_Hatch_Comp_IParam1_NickName,
                Description = Resources.AC_Hatch_Comp_IParam1_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new PersistentParams.Viewpoint()
            {
                Name = Resources.AC_Hatch_Comp_IParam2_Name,
                NickName = Resources.AC_Hatch_Comp_IParam2_NickName,
                Description = Resources.AC_Decons_Hatch_Comp_OParam2_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentSettings.Hatch()
            {
                Name = Resources.AC_Hatch_Comp_IParam3_Name,
                NickName = Resources.AC_Hatch_Comp_IParam3_NickName,
                Description = Resources.AC_Hatch_Comp_IParam3_Description,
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
            // Get the input hatch:
            Types.AC_Hatch filter = null;
            // The null check comes first and the || short-circuits, so IsDeconstructed is only
            // read on a non-null hatch. On no input or an element that is not deconstructed, all
            // outputs stay empty.
            if (!dataAccess.GetData(0, ref filter) || !filter.IsDeconstructed)
            {
                return;
            }

            // Return available parameters
            dataAccess.SetData(0, filter.Value.Curve);
            // Geometry output is list access, but a single Curve is set with SetData, so it
            // arrives as a one-item list.
            dataAccess.SetData(1, filter.Value.Viewpoint);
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
                // The returned version is discarded; this call only checks that the key can be
                // read. A NullReferenceException, such as from a missing key, is caught below.
                reader.GetVersion("FillDeconstructComponent");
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
            // The key must match the one in Read exactly.
            writer.SetVersion("FillDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
