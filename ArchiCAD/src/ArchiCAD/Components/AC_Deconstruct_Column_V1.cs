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
    ///     Class for deconstruct the column component
    /// </summary>
    [Obsolete]
    public sealed class AC_Deconstruct_Column_V1 : AC_Deconstruct_Elem {
        /// <summary>
        /// Version written under the "ColumnDeconstructComponent" key, a naming style different
        /// from the beam component's; the key must stay unchanged.
        /// </summary>
        private readonly GH_Version mVersion;
        /// <summary>
        ///     Initializes the component
        /// </summary>
        public AC_Deconstruct_Column_V1()
            : base(Resources.Resources.AC_Deconstruct_Column_Comp_Name,
                Resources.Resources.AC_Deconstruct_Column_Comp_NickName,
                Resources.Resources.AC_Deconstruct_Column_Comp_Description, Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Deconstruct) {
            // Always 1.0.0, written on every save.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        ///     Icon for the component
        /// </summary>
        protected override Bitmap Icon => ImageResources.Column_deco;

        /// <summary>
        ///     Guid for the component
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8CF806E9-E6FD-40A7-868D-1F057D165084}");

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

            // The column remark is appended after the base help text.
            formatter.AddRemark(Resources.Resources.AC_Column_Comp_Html_Remark, GH_HtmlFormatterPalette.Black,
                GH_HtmlFormatterPalette.SandyBrown);

            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <summary>
        ///     Register input parameters for the component
        /// </summary>
        /// <param name="pManager">Component input parameter manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // Base inputs are registered first, so the column parameter comes after them.
            base.RegisterInputParams(pManager);

            // Item access means one column per solution iteration.
            pManager.AddParameter(new ArchiCAD.PersistentParams.AC_Column {
                Name        = Resources.Resources.AC_Column_Comp_OParam1_Name,
                NickName    = Resources.Resources.AC_Column_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_Decons_Column_Comp_OParam1_Description,
                Access      = GH_ParamAccess.item
            });
        }

        /// <summary>
        ///     Register output parameters for the component
        /// </summary>
        /// <param name="pManager">Component output parameter manager</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            // Outputs run in this order: center point, end point, then settings, matching
            // SolveInstanceInternal.
            pManager.AddParameter(new Param_Point {
                Name        = Resources.Resources.AC_Column_Comp_IParam1_Name,
                NickName    = Resources.Resources.AC_Column_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_Column_Comp_IParam1_Description,
                Access      = GH_ParamAccess.item
            });

            pManager.AddParameter(new Param_Point {
                Name        = Resources.Resources.AC_Column_Comp_IParam2_Name,
                NickName    = Resources.Resources.AC_Column_Comp_IParam2_NickName,
                Description = Resources.Resources.AC_Column_Comp_IParam2_Description,
                Access      = GH_ParamAccess.item
            });

            pManager.AddParameter(new Column {
                Name        = Resources.Resources.AC_Column_Comp_IParam3_Name,
                NickName    = Resources.Resources.AC_Column_Comp_IParam3_NickName,
                Description = Resources.Resources.AC_Column_Comp_IParam3_Description,
                Access      = GH_ParamAccess.item
            });
        }

        /// <param name="dataAccess">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstanceInternal(IGH_DataAccess dataAccess) {
            ArchiCAD.Types.AC_Column column = null;

            // A column that is absent or not deconstructed leaves all three outputs unset.
            if (!dataAccess.GetData(0, ref column) || !column.IsDeconstructed) return;

            // Indices 0 to 2 follow the order in which outputs were registered; reordering either
            // side swaps the data.
            dataAccess.SetData(0, column.Value.CenterPoint);
            dataAccess.SetData(1, column.Value.EndPoint);
            dataAccess.SetData(2, column.Value.Settings);
        }

        /// <inheritdoc />
        public override bool Read(GH_IReader reader) {
            try {
                // The key must match Write exactly.
                reader.GetVersion("ColumnDeconstructComponent");
            }
            catch (NullReferenceException) {
                // A missing version entry is tolerated, and base.Read still runs.
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        /// <inheritdoc />
        public override bool Write(GH_IWriter writer) {
            // The key is kept unchanged so existing files still load.
            writer.SetVersion("ColumnDeconstructComponent", mVersion);
            return base.Write(writer);
        }
    }
}
