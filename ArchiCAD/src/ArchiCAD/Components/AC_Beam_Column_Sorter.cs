using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;
using ArchiCAD.Resources;
namespace ArchiCAD.Components {
    /// <summary>
    ///     Component to sort beams and columns
    /// </summary>
    public sealed class AC_Beam_Column_Sorter : AC_Component {
        /// <summary>
        /// Version written under the "AC_BeamColumnAlternator" key in Write; Read only checks that
        /// the key exists, so bumping this number changes saved files but not how they are loaded.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);
        /// <summary>
        /// Constructor of the component
        /// </summary>
        public AC_Beam_Column_Sorter() : base(
            Resources.Resources.AC_BCAlternator_Comp_Name,
            Resources.Resources.AC_BCAlternator_Comp_NickName,
            Resources.Resources.AC_BCAlternator_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Util) {
        }

        /// <summary>
        ///     Icon for the the component
        /// </summary>
        protected override Bitmap Icon => ImageResources.Util_Beam_Column_Sorter;

        /// <summary>
        ///     Guid for the component
        /// </summary>
        public override Guid ComponentGuid => new Guid("{705DB4AD-4B83-4470-9AA2-C5F02BA053A7}");

        /// <summary>
        /// Callback method for when the user places the component on the canvas
        /// </summary>
        /// <param name="document">Current document</param>
        public override void AddedToDocument(GH_Document document) {
            // Re-applies names here because the nickname depends on
            // CentralSettings.CanvasFullNames at the moment of placement, while
            // RegisterInputParams always uses the short nicknames.
            Params.Input[0].Name        = Resources.Resources.AC_BCAlternator_Comp_IParam1_Name;
            Params.Input[0].NickName    = CentralSettings.CanvasFullNames ? Resources.Resources.AC_BCAlternator_Comp_IParam1_Name : Resources.Resources.AC_BCAlternator_Comp_IParam1_NickName;
            Params.Input[0].Description = Resources.Resources.AC_BCAlternator_Comp_IParam1_Description;
            Params.Input[1].Name        = Resources.Resources.AC_BCAlternator_Comp_IParam2_Name;
            Params.Input[1].NickName    = CentralSettings.CanvasFullNames ? Resources.Resources.AC_BCAlternator_Comp_IParam2_Name : Resources.Resources.AC_BCAlternator_Comp_IParam2_NickName;
            Params.Input[1].Description = Resources.Resources.AC_BCAlternator_Comp_IParam2_Description;
            Params.Output[0].Name       = Resources.Resources.AC_BCAlternator_Comp_OParam1_Name;
            Params.Output[0].NickName   = CentralSettings.CanvasFullNames ? Resources.Resources.AC_BCAlternator_Comp_OParam1_Name : Resources.Resources.AC_BCAlternator_Comp_OParam1_NickName;
            Params.Output[0].Description = Resources.Resources.AC_BCAlternator_Comp_OParam1_Description;
            Params.Output[1].Name       = Resources.Resources.AC_BCAlternator_Comp_OParam2_Name;
            Params.Output[1].NickName   = CentralSettings.CanvasFullNames ? Resources.Resources.AC_BCAlternator_Comp_OParam2_Name : Resources.Resources.AC_BCAlternator_Comp_OParam2_NickName;
            Params.Output[1].Description = Resources.Resources.AC_BCAlternator_Comp_OParam2_Description;
            // The base call comes last so it sees the final names and nicknames.
            base.AddedToDocument(document);
        }

        /// <summary>
        /// Method which will be called to read settings that have been saved by user 
        /// </summary>
        /// <param name="reader">Reader for the compoennt input</param>
        /// <returns>Status of the operation</returns>
        public override bool Read(GH_IReader reader) {
            // The chunk key "AC_BeamColumnAlternator" must match the one used in Write.
            try {
                reader.GetVersion("AC_BeamColumnAlternator");
            }
            catch (NullReferenceException) {
                // A missing version entry from older files is tolerated, and base.Read still
                // runs.
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        /// <summary>
        /// Method which will be called to save settings by user 
        /// </summary>
        /// <param name="writer">Component writer</param>
        /// <returns>Status of the operation</returns>
        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_BeamColumnAlternator", mVersion);
            return base.Write(writer);
        }
        /// <summary>
        ///     Component Html Help Source
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source() {
            // Two remarks are appended after the base help text, in this order.
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this);

            formatter.AddRemark(Resources.Resources.AC_BCAlternator_Comp_Html_Remark1, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.SandyBrown);

            formatter.AddRemark(Resources.Resources.AC_BCAlternator_Comp_Html_Remark2, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.SandyBrown);
           
            return base.HtmlHelp_Source() + formatter.HtmlFormat();
        }

        /// <summary>
        ///     Register input parameters for the component
        /// </summary>
        /// <param name="pManager">Component input parameter manager</param>
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            // Item access, so the solution runs once per incoming curve and each run yields its
            // own beam and column lists.
            pManager.AddParameter(new Param_Curve {
                Name        = Resources.Resources.AC_BCAlternator_Comp_IParam1_Name,
                NickName    = Resources.Resources.AC_BCAlternator_Comp_IParam1_NickName,
                Description = Resources.Resources.AC_BCAlternator_Comp_IParam1_Description,
                Access      = GH_ParamAccess.item
            });

            // The angle is entered in degrees; SolveInstance converts it to radians only while
            // UseDegrees stays true.
            pManager.AddParameter(new Param_Number {
                Name          = Resources.Resources.AC_BCAlternator_Comp_IParam2_Name,
                NickName      = Resources.Resources.AC_BCAlternator_Comp_IParam2_NickName,
                Description   = Resources.Resources.AC_BCAlternator_Comp_IParam2_Description,
                Access        = GH_ParamAccess.item,
                AngleParameter = true,
                UseDegrees = true
            });
        }

        /// <summary>
        ///     Register output parameters for the component
        /// </summary>
        /// <param name="pManager">Component output parameter manager</param>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            // Output 0 holds the beam segments and output 1 the column segments, matching the
            // order of the out lists in SolveInstance.
            pManager.AddParameter(new Param_Curve {
                Name = Resources.Resources.AC_BCAlternator_Comp_OParam1_Name,
                NickName = Resources.Resources.AC_BCAlternator_Comp_OParam1_NickName,
                Description = Resources.Resources.AC_BCAlternator_Comp_OParam1_Description,
                Access = GH_ParamAccess.list
            });

            pManager.AddParameter(new Param_Curve {
                Name = Resources.Resources.AC_BCAlternator_Comp_OParam2_Name,
                NickName = Resources.Resources.AC_BCAlternator_Comp_OParam2_NickName,
                Description = Resources.Resources.AC_BCAlternator_Comp_OParam2_Description,
                Access = GH_ParamAccess.list
            });
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="dataAccess">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess dataAccess) {
            GH_Curve centerLine = null;

            // An invalid curve stops the solution before the angle is read, so no angle warning is
            // raised for it.
            if (!dataAccess.GetData(0, ref centerLine) || !centerLine.IsValid) {
                // Only output 0 is cleared here; output 1 is left unset for this iteration.
                dataAccess.SetData(0, null); // Reset output
                return;
            }

            GH_Number input = null;

            // An angle counts as missing when it is absent or invalid; the curve has already been
            // accepted by this point.
            if (!dataAccess.GetData(1, ref input) || !input.IsValid) {
                // Only output 1 is cleared when the angle is missing.
                dataAccess.SetData(1, null); // Reset output
                return;
            }

            // Values outside 1 to 90 only raise a warning and are still used for the split. For
            // example, 0.5 warns and then splits at 0.5 degrees.
            if (input.Value < 1 || input.Value > 90) {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
                    Resources.Resources.AC_BCAlternator_Comp_DegreeRule_Error1);
            }

            // The UseDegrees flag is read at run time because the user can switch it on the
            // parameter. For example, 45 becomes about 0.785 radians, but 0.785 with degrees off
            // passes through unchanged.
            double angle = ((Param_Number)Params.Input[1]).UseDegrees ? RhinoMath.ToRadians(input.Value) : input.Value;
            
            AC_Utility.Geometry.SplitCurveBySlantAngle(
                centerLine.Value, 
                angle, 
                out List<Curve> beamCurves,
                out List<Curve> columnCurves);

            // Both lists are written even when one of them is empty.
            dataAccess.SetDataList(0, beamCurves);
            dataAccess.SetDataList(1, columnCurves);
        }
    }
}
