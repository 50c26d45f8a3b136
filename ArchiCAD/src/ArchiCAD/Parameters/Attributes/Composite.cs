/*
 * Grasshopper input parameter for a single composite attribute reference. It differs from the
 * other attribute parameters only in its icon, GUID, resource texts and the CompositeRenderer it
 * installs. The base class stores the reference, reacts to project attribute events and serializes
 * it.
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
    public sealed class Composite : GeneralAttributeParameter<Model.Attributes.Composite> {
        protected override Bitmap Icon => ImageResources.Input_Param_Composite;
        public override Guid ComponentGuid => new Guid("{28FC0876-748F-41A1-B682-12E3DF9B94DC}");

        /// <summary>
        /// Shown by the base class as a runtime error when a composite reference is set but its Get
        /// yields null.
        /// </summary>
        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Composite;

        public Composite()
            : base(ArchiCAD.Resources.Resources.AC_Composite_Param_Name, ArchiCAD.Resources.Resources.AC_Composite_Param_Nickname, ArchiCAD.Resources.Resources.AC_Composite_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        /// <summary>
        /// Builds the help page Grasshopper shows: a resource title and description, plus one
        /// remark styled with the Remarks palette in blue.
        /// </summary>
        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_CompositeParam_HtmlHelp_Source_ARCHICAD_Composite_Selector,
                Description = ArchiCAD.Resources.Resources.AC_CompositeParam_HtmlHelp_Source_Composite_Selector_is_a_special_interface_object_that_provides_a_list_of_Composite_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Composites_in_ARCHICAD_
            };
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_CompositeParam_HtmlHelp_Source_By_using_the_Composite_Selector_you_reference_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // The renderer draws the capsule and opens the picker, using this parameter's
            // attribute provider.
            Attributes = new RenderingAttributes.CompositeRenderer(this, AttributeProvider);
        }
    }
}
