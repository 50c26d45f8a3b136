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
    /// Component Class to de-construct AC_Object instances.
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Object_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamp saved under this component's own key; set once.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The De-construct Object component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.ACObject_deco;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{B338278A-DD22-4C67-9345-0380F60E638E}");

        /// <summary>
        /// Gets the exposure for this component. This component is hidden.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Object_V1 component..
        /// </summary>
        public AC_Deconstruct_Object_V1()
          : base(Resources.AC_Decons_Object_Comp_Name,
                 Resources.AC_Decons_Object_Comp_NickName,
                 Resources.AC_Decons_Object_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Stays 1.0.0 so files saved earlier keep matching; the value is not validated on
            // read.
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

            // Read as input index 0 in SolveInstanceInternal; this holds only if the base adds no
            // inputs.
            pManager.AddParameter(new PersistentParams.AC_Object()
            {
                Name = Resources.AC_Object_Comp_OParam1_Name,
                NickName = Resources.AC_Object_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Object_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Register all parameters in the output parameter manager.
        /// </summary>
        /// <param name="pManager">Adds output parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Outputs are index 0 position as a single point, then index 1 settings; reordering
            // breaks the SetData indices.
            pManager.AddParameter(new Param_Point()
            {
                Name = Resources.AC_Object_Comp_IParam1_Name,
                NickName = Resources.AC_Object_Comp_IParam1_NickName,
                Description = Resources.AC_Object_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentSettings.Object()
            {
                Name = Resources.AC_Object_Comp_IParam2_Name,
                NickName = Resources.AC_Object_Comp_IParam2_NickName,
                Description = Resources.AC_Object_Comp_IParam2_Description,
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
            // Get the input object:
            Types.AC_Object filter = null;
            // Short-circuit keeps IsDeconstructed from being read on null; outputs stay empty on
            // any failure.
            if (!dataAccess.GetData(0, ref filter) || !filter.IsDeconstructed)
            {
                return;
            }

            // Return available parameters
            dataAccess.SetData(0, filter.Value.Position);
            // Settings goes to index 1, the second registered output.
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
                // Presence check only; the version read here is discarded.
                reader.GetVersion("AC_ObjectDeconstructComponent");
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
            // Key string must equal the one in Read.
            writer.SetVersion("AC_ObjectDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
