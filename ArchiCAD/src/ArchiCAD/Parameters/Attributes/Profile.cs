/*
 * Grasshopper input parameter for one profile attribute reference. Like the other attribute
 * parameters, it relies on GeneralAttributeParameter to track and save the reference. Its help
 * page carries two remarks instead of one, and it installs the ProfileRenderer.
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
    public sealed class Profile : GeneralAttributeParameter<Model.Attributes.Profile> {
        protected override Bitmap Icon => ImageResources.Input_Param_Profile;
        public override Guid ComponentGuid => new Guid("{A282EE1E-1CFA-4134-9C32-88E724B7DC6F}");

        /// <summary>
        /// Error text the base class reports when the stored profile reference does not resolve.
        /// </summary>
        public override string ErrorMessage => Resources.Resources.Missing_Attribute_Param_Warning_Profile;

        public Profile()
            : base(ArchiCAD.Resources.Resources.AC_Profile_Param_Name, ArchiCAD.Resources.Resources.AC_Profile_Param_Nickname, ArchiCAD.Resources.Resources.AC_Profile_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item) {
        }

        protected override string HtmlHelp_Source() {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this) {
                Title = ArchiCAD.Resources.Resources.AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector,
                Description = ArchiCAD.Resources.Resources.AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_
            };
            // Remarks appear in the order they are added, so this one comes before the second.
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);
            // A second remark, using the same Remarks palette and blue colour as the first.
            formatter.AddRemark(ArchiCAD.Resources.Resources.AC_Profile_PersistentParam_Html_Remark4, GH_HtmlFormatterPalette.Remarks,
            GH_HtmlFormatterPalette.Blue);

            return formatter.HtmlFormat();
        }
        public override void CreateAttributes() {
            // The profile renderer receives the provider that the base class captured at
            // construction.
            Attributes = new RenderingAttributes.ProfileRenderer(this, AttributeProvider);
        }
    }
}
