/*
 * Grasshopper input parameter for one fill pattern attribute reference. The base class keeps it in
 * step with the project's attribute events and handles saving, while this subclass supplies the
 * identity, texts and FillPatternRenderer.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using ArchiCAD.Environment;
using ArchiCAD.ModelVisualization.Attributes;
using ArchiCAD.ModelVisualization;
using ArchiCAD.Parameters;
using ArchiCAD.Resources;
using Attributes = ArchiCAD.Parameters.Attributes.RenderingAttributes;

namespace ArchiCAD.Parameters.Attributes {
    public sealed class FillPattern : GeneralAttributeParameter<Model.Attributes.FillPattern> {
        protected override Bitmap Icon => ImageResources.Input_Param_FillPattern;
        public override Guid ComponentGuid => new Guid("{A1B46305-39D0-49AD-AD74-DB898B7EF710}");

        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Fill_Pattern;

        /// <summary>
        /// GH_ParamAccess.item makes the parameter carry a single item rather than a list; name,
        /// nickname, description, category and subcategory all come from resource strings.
        /// </summary>
        public FillPattern()
            : base(ArchiCAD.Resources.Resources.AC_FillPattern_Param_Name, ArchiCAD.Resources.Resources.AC_FillPattern_Param_NickName, ArchiCAD.Resources.Resources.AC_FillPattern_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_FillPattern_Param_Html_Title,
                Description = ArchiCAD.Resources.Resources.AC_FillPattern_Param_Html_Description
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_FillPattern_Param_Html_Remark, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // Grasshopper calls CreateAttributes to get the object that lays out and paints the
            // parameter; here that object is the fill pattern renderer.
            Attributes = new RenderingAttributes.FillPatternRenderer(this, AttributeProvider);
        }
    }
}
