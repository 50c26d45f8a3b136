using System;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components {
    /// <summary>
    ///     Class for deconstruct the beam component
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Beam_V1 : AC_Deconstruct_Elem {
        /// <summary>
        /// Version written under the "AC_DeconstructBeamComponent" key; Read only checks that the
        /// key is present.
        /// </summary>
        private readonly GH_Version mVersion;
        /// <summary>
        ///     Initializes the component
        /// </summary>
        public AC_Deconstruct_Beam_V1()
            : base(Resources.Resources.AC_Deconstruct_Beam_Comp_Name,
                Resources.Resources.AC_Deconstruct_Beam_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Beam_Comp_Description, Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct) {
            // Always 1.0.0; this number is written on every save.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        ///     Icon for the component
        /// </summary>
        protected override Bitmap Icon => ImageResources.Beam_deco;

        /// <summary>
        ///     Guid for the component
        /// </summary>
        public override Guid ComponentGuid => new Guid("{FF788DC3-88B8-499B-9214-EAF8A89BAE74}");

        /// <summary>
        ///     Don't show obsolete component on canvas
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        ///     Component Html Help Source
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this);

            // The beam remark is appended after the base help text.
            formatter.AddRemark(Resources.Resources.AC_Beam_Comp_Html_Remark, GH_HtmlFormatterPalette.Black,
                GH_HtmlFormatterPalette.SandyBrown);

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <summary>
        ///     Register input parameters for the component
        /// </summary>
        /// <param name="pManager">Component input parameter manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // Base inputs are registered first, so the beam parameter is added after anything the
            // base class adds.
            base.RegisterInputParams(pManager);

            // Item access means one beam per solution iteration.
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Beam {
                Name        = Resources.Resources.AC_Beam_Comp_OParam1_Name,
                NickName    = Resources.Resources.AC_Beam_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Comp_OParam1_Description,
                Access      = GH_ParamAccess.item
            });
        }

        /// <summary>
        ///     Register output parameters for the component
        /// </summary>
        /// <param name="pManager">Component output parameter manager</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            // Output 0 carries the beam curve and output 1 its settings, in the same order used in
            // SolveInstanceInternal.
            pManager.AddParameter(new Param_Curve {
                Name        = Resources.Resources.AC_Beam_Comp_IParam1_Name,
                NickName    = Resources.Resources.AC_Beam_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Decons_Beam_Comp_IParam1_Description,
                Access      = GH_ParamAccess.item
            });

            pManager.AddParameter(new Beam {
                Name        = Resources.Resources.AC_Beam_Comp_IParam2_Name,
                NickName    = Resources.Resources.AC_Beam_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Beam_Comp_IParam2_Description,
                Access      = GH_ParamAccess.item
            });
        }

        /// <param name="dataAccess">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            ArchiCAD.Types.AC_Beam beam = null;

            // A beam that is absent or not deconstructed leaves both outputs unset for this
            // iteration.
            if (!dataAccess.GetData(0, ref beam) || !beam.IsDeconstructed) return;

            // Output indices must stay in step with the registration order in
            // RegisterOutputParams.
            dataAccess.SetData(0, beam.Value.Curve);
            dataAccess.SetData(1, beam.Value.Settings);
        }

        /// <inheritdoc />
        public override bool Read(GH_IReader reader) {
            try {
                // The key must match Write.
                reader.GetVersion("AC_DeconstructBeamComponent");
            }
            catch (NullReferenceException) {
                // A missing version entry is tolerated, and base.Read still runs.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <inheritdoc />
        public override bool Write(GH_IWriter writer) {
            // The key is kept as it is so existing files still load.
            writer.SetVersion("AC_DeconstructBeamComponent", mVersion);
            return base.Write(writer);
        }
    }
}
