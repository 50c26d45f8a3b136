/*
 * Defines a Grasshopper component that takes one hatch element and splits it into its curve,
 * viewpoint and settings outputs. RegisterInputParams and RegisterOutputParams declare the
 * parameters, and SolveInstanceInternal then addresses them by index. Its SetData indices
 * therefore follow the order of the AddParameter calls. Write stores a named version chunk ahead
 * of the base data, and Read looks that chunk up before handing the reader to the base class.
 */
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using System;

namespace ArchiCAD.Components {

    /// <summary>
    /// Hatch-specific deconstruct component. Input registration and persistence call into
    /// AC_Deconstruct_Elem first, then add their own part.
    /// </summary>
    public sealed class AC_Deconstruct_Hatch : AC_Deconstruct_Elem {

        #region Fields

        /// <summary>
        /// Stored by Write under the component's chunk key. Read fetches the chunk but never
        /// compares it with this value.
        /// </summary>
        private readonly GH_Version mVersion;

        #endregion Fields

        #region GH_Object

        protected override System.Drawing.Bitmap Icon => ImageResources.Fill_deco;

        /// <summary>
        /// Grasshopper matches saved definitions to components by this fixed GUID, so changing it
        /// stops existing files from finding this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{BBEB0D73-EF2E-44DB-A54A-25B6D98E0DD5}");

        #endregion GH_Object

        #region Constructors

        public AC_Deconstruct_Hatch() :
            base(
                Resources.Resources.AC_Decons_Hatch_Comp_Name,
                Resources.Resources.AC_Decons_Hatch_Comp_NickName,
                Resources.Resources.AC_Decons_Hatch_Comp_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct
            ) {

            mVersion = new GH_Version(2, 0, 0);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The help page is the base class help with one extra formatted remark appended after it.
        /// </summary>
        protected override string HtmlHelp_Source() {
            var formatter = new GH_HtmlFormatter(this);

            formatter.AddRemark(Resources.Resources.AC_Hatch_Comp_Html_Remark, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Standard);

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // Base inputs are registered before the hatch parameter, so the hatch is added after
            // whatever the base declares.
            base.RegisterInputParams(pManager);

            pManager.AddParameter(new PersistentParams.AC_Hatch() {

                Name = Resources.Resources.AC_Hatch_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Hatch_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Hatch_Comp_IParam1_Description,
                Access = GH_ParamAccess.item

            });
        }

        /// <summary>
        /// Outputs are added in the order curve, viewpoint, settings, and SolveInstanceInternal
        /// writes indices 0, 1 and 2 in that order; reordering here requires changing those indices
        /// too.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {

            pManager.AddParameter(new PersistentParams.AC_Curve() {

                Name = Resources.Resources.AC_Decons_Hatch_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_Hatch_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Hatch_Comp_IParam1_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new PersistentParams.Viewpoint() {

                Name = Resources.Resources.AC_Hatch_Comp_IParam2_Name,
                NickName = Resources.Resources.AC_Hatch_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Decons_Hatch_Comp_OParam2_Description,
                Access = GH_ParamAccess.item

            });

            pManager.AddParameter(new Hatch() {

                Name = Resources.Resources.AC_Hatch_Comp_IParam3_Name,
                NickName = Resources.Resources.AC_Hatch_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Hatch_Comp_IParam3_Description,
                Access = GH_ParamAccess.item

            });
        }

        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {

            Types.AC_Hatch hatch = null;
            // When no hatch arrives or it is not flagged as deconstructed, the method returns
            // before any SetData, so all three outputs stay empty for this iteration.
            if (!dataAccess.GetData(0, ref hatch) || !hatch.IsDeconstructed)
                return;

            dataAccess.SetData(0, hatch.Value.Curve);
            dataAccess.SetData(1, hatch.Value.Viewpoint);
            dataAccess.SetData(2, hatch.Value.Settings);
        }

        public override bool Read(GH_IReader reader) {
            try {
                // The chunk key must match the one in Write; a missing key throws, and the base
                // data is still read.
                reader.GetVersion("FillDeconstructComponent");
            }
            catch (NullReferenceException) {
                return base.Read(reader); // <== Needed for upwards compatibility
            }
            // The value returned by GetVersion is not kept, so reading is the same whether or not
            // the chunk was found.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // The version chunk goes in before the base data, matching Read, which looks it up
            // first.
            writer.SetVersion("FillDeconstructComponent", mVersion);
            return base.Write(writer);
        }

        #endregion Methods
    }
}
