using System;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using PersistentSettings = ArchiCAD.PersistentParameters.Settings;
using ImageResources = ArchiCAD.Resources.ImageResources;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Component Class to de-construct AC_ShellRevolved instances
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Shell_Revolved_V1 : AC_Deconstruct_Elem
    {
        /// <summary>
        /// Version stamp saved under this component's own key; fixed after construction.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The De-construct Revolved Shell component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.RevolvedSmall_deco;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1F1AA217-5A6E-443E-804F-F16DFA9A94E2}");

        /// <summary>
        /// Gets the exposure for this component. This component is hidden.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Initializes a new instance of the AC_Deconstruct_Shell_Revolved_V1 component..
        /// </summary>
        public AC_Deconstruct_Shell_Revolved_V1()
          : base(Resources.AC_Deconstruct_Rev_Shell_Comp_Name,
                 Resources.AC_Deconstruct_Rev_Shell_Comp_NickName,
                 Resources.AC_Deconstruct_Rev_Shell_Comp_Description,
                 Resources.AC_ARCHICAD,
                 Resources.AC_Deconstruct)
        {
            // Kept at 1.0.0 for files already saved; Read does not compare it.
            this.mVersion = new GH_Version(major: 1, minor: 0, revision: 0);
        }

        #region Register I/O
        /// <summary>
        /// Register all parameters in the input parameter manager.
        /// </summary>
        /// <param name="pManager">Adds input parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);
            // The input accepts any shell type, so non-revolved shells are rejected at solve time
            // rather than at connection.
            pManager.AddParameter(new PersistentParams.AC_Shell()
            {
                Name = Resources.AC_Shell_Rev_Comp_OParam1_Name,
                NickName = Resources.AC_Shell_Rev_Comp_OParam1_NickName,
                Description = Resources.AC_Decons_Shell_Rev_Comp_OParam1_Description,
                Access = GH_ParamAccess.item
            });
        }

        /// <summary>
        /// Register all parameters in the output parameter manager.
        /// </summary>
        /// <param name="pManager">Adds output parameters to the Grasshopper parameter manager (UI).</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Fixed output order: 0 profile curve, 1 revolution axis line, 2 settings, matching
            // the SetData indices below.
            pManager.AddParameter(new Param_Curve()
            {
                Name = Resources.AC_Shell_Rev_Comp_IParam1_Name,
                NickName = Resources.AC_Shell_Rev_Comp_IParam1_NickName,
                Description = Resources.AC_Shell_Rev_Comp_IParam1_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Line()
            {
                Name = Resources.AC_Shell_Rev_Comp_IParam2_Name,
                NickName = Resources.AC_Shell_Rev_Comp_IParam2_NickName,
                Description = Resources.AC_Shell_Rev_Comp_IParam2_Description,
                Access = GH_ParamAccess.item
            });

            pManager.AddParameter(new PersistentSettings.Shell_Revolved()
            {
                Name = Resources.AC_Shell_Rev_Comp_IParam3_Name,
                NickName = Resources.AC_Shell_Rev_Comp_IParam3_NickName,
                Description = Resources.AC_Shell_Rev_Comp_IParam3_Description,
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
            // Get the input shell:
            Types.AC_Shell filter = null;
            // Null and not-deconstructed inputs return quietly before the type check, so only
            // real, deconstructed shells can raise the error.
            if (!dataAccess.GetData(0, ref filter) || !filter.IsDeconstructed)
            {
                return;
            }

            // Only continue for revolved shells:
            if (filter.Value.ShellType != AC_Shell_Type.Revolved)
            {
                // A non-revolved shell throws instead of returning, which puts the component into
                // an error state rather than leaving it silently empty.
                throw new Exception(Resources.AC_Decons_Shell_Comp_Wrongtype_Error);
            }

            // This cast relies on the ShellType check above; a Revolved type whose value is not an
            // AC_Shell_Revolved would throw InvalidCastException here.
            Base.AC_Shell_Revolved sh = (Base.AC_Shell_Revolved)filter.Value;

            // Return available parameters
            dataAccess.SetData(0, sh.Curve);
            // Output index 1 is a Line parameter, so RevolutionAxis goes out as a single line.
            dataAccess.SetData(1, sh.RevolutionAxis);
            dataAccess.SetData(2, sh.Settings);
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
                // Presence check only; the version value is ignored.
                reader.GetVersion("AC_RevolvedShellDeconstructComponent");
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
            // Must match the key used in Read.
            writer.SetVersion("AC_RevolvedShellDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
