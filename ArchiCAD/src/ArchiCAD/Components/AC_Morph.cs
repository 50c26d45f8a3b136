using System;
using System.Drawing;
using System.Linq;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino.Geometry;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components
{
    /// <summary>
    /// AC_Morph Grasshopper component
    /// </summary>
    public sealed class AC_Morph : AC_Elem
    {
        /// <summary> Version in (G)H_IO for I/O </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Override a component icon
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Morph;

        /// <summary>
        /// Override a component global unique ID.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{4CB98F5D-1117-4464-87CE-C0501D9782CD}");

        public AC_Morph()
            : base(Resources.Resources.AC_Morph_Comp_Name, Resources.Resources.AC_Morph_Comp_NickName,
                Resources.Resources.AC_Morph_Comp_Description, Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Design)
        {
            // Stored by Write as the component's file-format version.
            mVersion = new GH_Version(1, 0, 0);
        }

        #region General message callbacks
        /// <summary>
        /// Registers all input parameters to the component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new Param_Curve
            {
                Name = Resources.Resources.AC_Morph_Comp_IParam1_Name,
                NickName = Resources.Resources.AC_Morph_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Morph_Comp_IParam1_Description,
                Optional = true
            });
            // Hidden only turns off the mesh preview; the input is still read.
            pManager.AddParameter(new Param_Mesh
            {
                Name = Resources.Resources.AC_Morph_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Morph_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Morph_Comp_IParam2_Description,
                Optional = true,
                Hidden = true
            });
            pManager.AddParameter(new PersistentParams.AC_Morph_Settings
            {
                Name = Resources.Resources.AC_Morph_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Morph_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Morph_Comp_IParam3_Description,
                Optional = true
            });
        }

        /// <summary>
        /// Registers all output parameters to the component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new PersistentParams.AC_Morph
            {
                Name = Resources.Resources.AC_Morph_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Morph_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Morph_Comp_OParam1_Description
            });
        }

        /// <summary>
        /// Adjust the structure of parameters to the new flavours
        /// </summary>
        /// <param name="document"></param>
        public override void AddedToDocument(GH_Document document)
        {
            // Inputs 1 to 3 follow the base-class inputs at index 0. Names are reapplied here so
            // nodes loaded from older files match the current resources.
            Params.Input[1].Name = Resources.Resources.AC_Morph_Comp_IParam1_Name;
            // Nicknames follow the canvas full-name setting, so they are picked when the node is
            // added rather than at registration.
            Params.Input[1].NickName = CentralSettings.CanvasFullNames
                ? Resources.Resources.AC_Morph_Comp_IParam1_Name
                : Resources.Resources.AC_Morph_Comp_IParam1_NickName;
            Params.Input[1].Description = Resources.Resources.AC_Morph_Comp_IParam1_Description;
            Params.Input[2].Name = Resources.Resources.AC_Morph_Comp_IParam2_Name;
            Params.Input[2].NickName = CentralSettings.CanvasFullNames
                ? Resources.Resources.AC_Morph_Comp_IParam2_Name
                : Resources.Resources.AC_Morph_Comp_IParam2_NickName;
            Params.Input[2].Description = Resources.Resources.AC_Morph_Comp_IParam2_Description;
            Params.Input[3].Name = Resources.Resources.AC_Morph_Comp_IParam3_Name;
            Params.Input[3].NickName = CentralSettings.CanvasFullNames
                ? Resources.Resources.AC_Morph_Comp_IParam3_Name
                : Resources.Resources.AC_Morph_Comp_IParam3_NickName;
            Params.Input[3].Description = Resources.Resources.AC_Morph_Comp_IParam3_Description;
            Params.Output[0].Name = Resources.Resources.AC_Morph_Comp_OParam1_Name;
            Params.Output[0].NickName = CentralSettings.CanvasFullNames
                ? Resources.Resources.AC_Morph_Comp_OParam1_Name
                : Resources.Resources.AC_Morph_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_Morph_Comp_OParam1_Description;
            // The base call comes after renaming so anything it does with the parameters sees the
            // updated names.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess dataAccess)
        {
            try
            {
                // The accumulator is created before the base call so every geometry input below
                // appends into the same element.
                Base.AC_Morph morphData = new Base.AC_Morph();
                // Base inputs are read first because the geometry inputs start at index 1; index 0
                // belongs to the base class.
                base.SolveInstance(dataAccess);
                GH_Curve gcurve = null;
                // Only a curve that arrives and is valid goes into the append branch.
                if (dataAccess.GetData(1, ref gcurve) && (gcurve?.IsValid == true))
                {
                    // Each accepted geometry is appended as its own morph part, so a curve and a
                    // mesh given together yield one combined element.
                    morphData.Append(new Base.AC_Morph(gcurve.Value));
                }
                GH_Mesh gmesh = null;
                if (dataAccess.GetData(2, ref gmesh) && (gmesh?.IsValid == true))
                {
                    morphData.Append(new Base.AC_Morph(gmesh.Value));
                }
                // Both inputs are optional; with neither present the node warns instead of
                // erroring and leaves the output unset for this iteration.
                if (gcurve == null && gmesh == null)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Morph_Comp_Error1);
                    return;
                }
                // Settings are optional; when absent the morph keeps whatever default settings its
                // constructor gives.
                Types.AC_Morph_Settings ac_Morph_Settings = null;
                if (dataAccess.GetData<Types.AC_Morph_Settings>(3, ref ac_Morph_Settings))
                {
                    morphData.Settings = ac_Morph_Settings.Value;
                }
                dataAccess.SetData(0, new Types.AC_Morph(morphData));
            }
            catch (Exception ex)
            {
                // Any failure becomes a node error with its message, and the output is set to null
                // so downstream nodes get no stale element.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                dataAccess.SetData(0, null);
            }
        }

        /// <summary>
        /// Need to overwrite this method to give normal Read even for the component version not containg any valid chunk
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            // We don't care, just trying to call the method
            // Because we want to avoid problems with NullReferenceException as well
            try
            {
                // The value is read only to test that the version chunk exists; it is never used.
                // Files written without it are still read normally through the base class.
                GH_Version version = reader.GetVersion("AC_MorphComponent");
                int major = version.major;
            }
            catch (Exception e)
            {
                // Even NullReferenceException is OK, but not the others
                if (e.GetType() != typeof (NullReferenceException)) throw;
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Need to overwrite this method to give normal Write even for the component version not containg any valid chunk
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The version is written under the same key that Read looks for, so renaming one side
            // breaks reading of the other.
            writer.SetVersion("AC_MorphComponent", mVersion);
            return base.Write(writer);
        }
        #endregion
    }
}
