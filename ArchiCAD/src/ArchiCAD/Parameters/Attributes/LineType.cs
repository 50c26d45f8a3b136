/*
 * Grasshopper input parameter for one line type attribute reference. It only configures the shared
 * GeneralAttributeParameter machinery: the icon, GUID, missing-attribute message, resource-based
 * names, a help page, and the LineTypeRenderer that shows the selection on the canvas.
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
    public sealed class LineType : GeneralAttributeParameter<Model.Attributes.LineType> {
        protected override Bitmap Icon => ImageResources.Input_Param_LineType;
        /// <summary>
        /// Fixed identity of this parameter type in saved definitions; each attribute parameter has
        /// its own GUID.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C8965A8F-9230-4BEC-A043-88BBCB5CADC2}");

        /// <summary>
        /// Used by the base class as the error text when the selected line type reference cannot be
        /// resolved.
        /// </summary>
        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Line_Type;

        public LineType()
            : base(ArchiCAD.Resources.Resources.AC_LineType_Param_Name, ArchiCAD.Resources.Resources.AC_LineType_Param_Nickname, ArchiCAD.Resources.Resources.AC_LineType_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        protected override string HtmlHelp_Source() {
            // The help page content comes entirely from resources: a title, a description and one
            // blue remark.
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_ARCHICAD_Line_Type_Selector,
                Description = ArchiCAD.Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_Line_Type_Selector_is_a_special_interface_object_that_provides_a_list_of_Line_Type_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Line_Types_is_ARCHICAD_
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_By_using_the_Line_Type_Selector_you_reference_a_pattern_loaded_into_the_Line_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // Grasshopper creates this when the parameter is placed; the renderer reuses the base
            // class's attribute provider.
            Attributes = new RenderingAttributes.LineTypeRenderer(this, AttributeProvider);
        }
    }
}
