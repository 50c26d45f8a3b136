using System;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

namespace PelbeRen
{
    /// <summary>
    /// Represents a collection of persistent Mesh geometry
    /// </summary>
    public sealed class AC_MeshPersistentGeometryParam : AC_PersistentGeometryParam<AC_Mesh>
    {
        /// <summary>
        /// Initializes a new instance of the AC_MeshPersistentGeometryParam class
        /// </summary>
        public AC_MeshPersistentGeometryParam()
        :
        base(
            Resources.Resources.AC_Mesh_ToString_Mesh,
            Resources.Resources.AC_Mesh_ToString_Mesh,
            Resources.Resources.AC_MeshPersistentGeometryParam_AC_MeshPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Mesh_elements_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        {
        }

        /// <summary>
        /// Gets the unique ID for this parameter
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                // Saved Grasshopper documents find this parameter by this GUID, so changing it
                // breaks loading of existing definitions.
                return new Guid("{F088CCCB-BC79-4EDE-98BE-3C238899EEB9}");
            }
        }

        /// <summary>
        /// Gets the parameter's icon
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.MeshParam;
            }
        }

        /// <summary>
        /// Builds HTML formatted help for the source of this parameter
        /// </summary>
        /// <returns>HTML formatted help text for the source of this parameter</returns>
        protected override string HtmlHelp_Source()
        {
            // The help page has a title, a description and two remarks. Each remark uses a neutral
            // fill with a red edge.
            var html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_parameter,
                Description = Resources.Resources.AC_MeshPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Mesh_geometry_
            };
            // This warns that referencing an existing model element ties the definition to the
            // currently open model.
            html.AddRemark(Resources.Resources.AC_MeshPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Mesh_data_can_either_be_produced_by_an_ARCHICAD_Mesh_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Mesh_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_, GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.Red);
            html.AddRemark(Resources.Resources.AC_MeshPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterPalette.Red);
            return html.HtmlFormat();
        }

        /// <summary>
        /// Gets the ARCHICAD element type ID associated with this parameter
        /// </summary>
        public override API_ElemTypeID ParamType
        {
            get
            {
                // This ties the parameter to mesh elements, so the base class only accepts or
                // casts items of this element type.
                return API_ElemTypeID.API_MeshID;
            }
        }
    }
}
