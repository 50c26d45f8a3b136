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
    /// Component Class to de-construct AC_Morph instances.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Morph_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamp saved under this component's own key; fixed at construction.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The De-construct Morph component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Morph_deco;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{FA818CEC-53FE-47A1-B5C5-9EF1222BBB6F}");

        /// <summary>
        /// Gets the exposure for this component. This component is hidden.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Morph_V1 component..
        /// </summary>
        public AC_Deconstruct_Morph_V1()
          : base(Resources.AC_Deconstruct_Morph_Comp_Name,
                 Resources.AC_Deconstruct_Morph_Comp_NickName,
                 Resources.AC_Deconstruct_Morph_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Kept at 1.0.0 for files already saved; Read does not compare the value.
            mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        #region Register I/O
        /// <summary>
        /// Register all parameters in the input parameter manager.
        /// </summary>
        /// <param name="pManager">Adds input parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // No Access is set here, so the parameter keeps its own default access. It is read as
            // input index 0, assuming the base registers nothing before it.
            pManager.AddParameter(new PersistentParams.AC_Morph()
            {
                Name = Resources.AC_Morph_Comp_OParam1_Name,
                NickName = Resources.AC_Morph_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Morph_Comp_OParam1_Description
            });
        }

        /// <summary>
        /// Register all parameters in the output parameter manager.
        /// </summary>
        /// <param name="pManager">Adds output parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Fixed output order: 0 mesh geometry (list), 1 settings. SolveInstanceInternal writes
            // by these indices.
            pManager.AddParameter(new Param_Geometry()
            {
                Name = Resources.AC_Decons_Morph_Comp_IParam1_Name,
                NickName = Resources.AC_Decons_Morph_Comp_IParam1_NickName,
                Description = Resources.AC_Decons_Morph_Comp_IParam1_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new PersistentSettings.Morph()
            {
                Name = Resources.AC_Morph_Comp_IParam3_Name,
                NickName = Resources.AC_Morph_Comp_IParam3_NickName,
                Description = Resources.AC_Morph_Comp_IParam3_Description,
                Optional = true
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
            // Get the input morph:
            Types.AC_Morph filter = null;
            // The null check runs first thanks to short-circuiting; if no morph arrives or it is
            // not deconstructed, nothing is output.
            if (!dataAccess.GetData(0, ref filter) || !filter.IsDeconstructed)
            {
                return;
            }

            // Return available parameters
            dataAccess.SetDataList(0, filter.Value.Mesh);
            // Settings goes to index 1, matching the second registered output.
            dataAccess.SetData(1, filter.Value.Settings);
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
                // The key differs in style from the hatch and mesh keys ("AC_" prefix) and must
                // stay as it is to match files already saved.
                reader.GetVersion("AC_MorphDeconstructComponent");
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
            // Must match the key read in Read.
            writer.SetVersion("AC_MorphDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
