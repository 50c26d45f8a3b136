/*
 * Grasshopper input parameter for one material attribute reference. It sets the icon, GUID, error
 * text and help page and installs the MaterialRenderer, leaving reference tracking and
 * serialization to GeneralAttributeParameter.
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
    public sealed class Material : GeneralAttributeParameter<Model.Attributes.Material> {
        protected override Bitmap Icon => ImageResources.Input_Param_Surface;
        /// <summary>
        /// Must stay stable, because Grasshopper locates this parameter type by this GUID when
        /// opening saved definitions.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1348478C-DFBB-4C6B-80A3-E13F954545CB}");

        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Surface;

        public Material()
            : base(ArchiCAD.Resources.Resources.AC_Material_Param_Name, ArchiCAD.Resources.Resources.AC_Material_Param_NickName, ArchiCAD.Resources.Resources.AC_Material_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        /// <summary>
        /// Returns the HTML help text that Grasshopper renders for this parameter, assembled by
        /// GH_HtmlFormatter.
        /// </summary>
        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_Material_Param_Html_Title,
                Description = ArchiCAD.Resources.Resources.AC_Material_Param_Html_Description
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_Material_Param_Html_Remark, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // Replaces Grasshopper's default attributes with the material renderer, which handles
            // canvas drawing and picking.
            Attributes = new RenderingAttributes.MaterialRenderer(this, AttributeProvider);
        }
    }
}
