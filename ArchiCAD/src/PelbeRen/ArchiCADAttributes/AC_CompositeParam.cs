/*
 * Defines a single-item Grasshopper input parameter for one ARCHICAD Composite attribute. The
 * constructor passes resource strings and item access to the base class, detaches any incoming
 * wires and sets the message for a missing attribute. It also supplies a fixed icon, a component
 * id and HTML help. CreateAttributes installs AC_CompositeAttribute, so drawing and click handling
 * on the canvas belong to that attributes object.
 */
using PelbeRen.Resources;

namespace PelbeRen.ArchiCADAttributes
{
    public sealed class AC_CompositeParam : AC_AttributeParam<AC_Composite>
    {
        public AC_CompositeParam() : base(Resources.Resources.AC_Composite_TypeDescription_Composite,
            Resources.Resources.AC_CompositeParam_AC_CompositeParam_Comp,
            Resources.Resources.AC_CompositeParam_AC_CompositeParam_Represents_a_Composite_of_your_current_ARCHICAD_project_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Input,
            Grasshopper.Kernel.GH_ParamAccess.item)
        {
            // Detaches any sources wired in by the base setup, so the parameter starts with no
            // upstream connections.
            RemoveAllSources();
            // The base class uses this text when the parameter has no valid Composite to report.
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Composite;
        }

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Input_Param_Composite;

        /// <summary>
        /// Grasshopper uses this id to find the object in saved documents, so changing it stops
        /// existing files from locating this parameter.
        /// </summary>
        public override System.Guid ComponentGuid => new System.Guid("{28FC0876-748F-41A1-B682-12E3DF9B94DC}");

        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_CompositeParam_HtmlHelp_Source_ARCHICAD_Composite_Selector,
                Description = Resources.Resources.AC_CompositeParam_HtmlHelp_Source_Composite_Selector_is_a_special_interface_object_that_provides_a_list_of_Composite_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Composites_in_ARCHICAD_
            };
            formatter.AddRemark(Resources.Resources.AC_CompositeParam_HtmlHelp_Source_By_using_the_Composite_Selector_you_reference_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
            // Returns the title, description and remark rendered as one HTML help page.
            return formatter.HtmlFormat();
        }

        public override void CreateAttributes()
        {
            // Swaps the default Grasshopper attributes for the Composite-specific ones.
            m_attributes = new AC_CompositeAttribute(this);
        }
    }
}
