/*
 * Defines the single-item Surface selector parameter, whose value is an ARCHICAD Surface picked on
 * the canvas rather than supplied by wires. Its drawing and input come from AC_MaterialAttribute,
 * created in CreateAttributes. Clicking the value field requests Material attributes from the
 * attribute manager and opens an ACMaterialSelector. On OK, the chosen Surface is stored in
 * ACAttribute and the solution expires.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using System;
using System.Drawing;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// AC_Material parameter data interface. HTML help, icons, input menu, type.
    /// </summary>
    public sealed class AC_MaterialParam : AC_AttributeParam<AC_Material>
    {
        #region Constructor and Destructor

        public AC_MaterialParam()
            : base(
                Resources.Resources.AC_Material_TypeDescription_Surface,
                Resources.Resources.AC_Material_TypeDescription_Surface,
                Resources.Resources.AC_MaterialParam_AC_MaterialParam_Represents_a_Surface_of_your_current_ARCHICAD_project_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Starts with no input sources, since the value is set through the selector.
            RemoveAllSources();
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Surface;
        }
        #endregion

        #region GH_DocumentObject implementation

        /// <summary>
        /// Icon representing Surface Selector
        /// </summary>
        protected override Bitmap Icon => Resources.Resources.Input_Param_Surface;

        #endregion

        #region IGH_Component implementation

        /// <summary>
        /// Grasshopper recognises this parameter in saved documents by this fixed GUID, so it must
        /// not change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{1348478C-DFBB-4C6B-80A3-E13F954545CB}");
        #endregion

        #region Overrides
        /// <summary>
        /// Creates the HTML help for the 'AC_Material Selector' component
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var fmt = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_MaterialParam_HtmlHelp_Source_ARCHICAD_Surface_Selector,
                Description = Resources.Resources.AC_MaterialParam_HtmlHelp_Source_Surface_Selector_is_a_special_interface_object_that_provides_a_list_of_Surface_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Surface_in_ARCHICAD_
            };
            fmt.AddRemark(Resources.Resources.AC_MaterialParam_HtmlHelp_Source_By_using_the_Surface_Selector_you_reference_a_material_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Negative);

            return fmt.HtmlFormat();
        }

        /// <summary>
        /// Create a custom 'Attributes' class instance for the Param. 
        /// </summary>
        public override void CreateAttributes()
        {
            // Replacing the default attributes gives the param its custom look and behaviour. It
            // shows the icon or nickname label, the rendered Surface swatch, and opens the
            // selector when the value field is clicked. Without this override the standard
            // parameter attributes would be used, and none of that would appear.
            m_attributes = new AC_MaterialAttribute(this);
        }
        #endregion
    }
}
