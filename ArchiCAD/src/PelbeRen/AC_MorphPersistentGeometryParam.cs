/*
 * Declares the Grasshopper parameter that holds AC_Morph values, giving the generic
 * persistent-geometry parameter its name, nickname, description, category, icon and help page from
 * resources. ParamType reports the Morph element type, and the GUID fixes the parameter's identity
 * in saved files.
 */
using Grasshopper.GUI.HTML;
using System;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class AC_MorphPersistentGeometryParam : AC_PersistentGeometryParam<AC_Morph>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AC_MorphPersistentGeometryParam"/> class.
        /// </summary>
        public AC_MorphPersistentGeometryParam() : base(Resources.Resources.AC_Morph_ToString_Morph, Resources.Resources.AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Mrph, Resources.Resources.AC_MorphPersistentGeometryParam_AC_MorphPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Morphs_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        /// <summary>
        /// Gets the unique ID for this parameter.
        /// </summary>
        public override Guid ComponentGuid
        {
            // This GUID identifies the parameter in saved definitions, so it must stay the same,
            // and it is distinct from the component's GUID.
            get { return new Guid("{AB0AB654-D192-4E60-98B2-24C0465E5127}"); }
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Resources.Resources.MorphParam; }
        }

        /// <summary>
        /// The help page shows a title and a description, then two remarks. One covers referenced
        /// model elements and the other covers failed conversions, and both are drawn with the red
        /// and cyan palettes.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_parameter,
                Description = Resources.Resources.AC_MorphPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Morph_geometry_
            };
            html.AddRemark(Resources.Resources.AC_MorphPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Morph_data_can_either_be_produced_by_an_ARCHICAD_Morph_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Morph_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_, GH_HtmlFormatterPalette.Red, GH_HtmlFormatterPalette.Cyan);
            html.AddRemark(Resources.Resources.AC_MorphPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Red, GH_HtmlFormatterPalette.Cyan);
            return html.HtmlFormat();
        }

        /// <summary>
        /// Links this parameter to Morph elements through API_MorphID, which the generic base
        /// parameter receives as its element type.
        /// </summary>
        public override API_ElemTypeID ParamType
        {
            get { return API_ElemTypeID.API_MorphID; }
        }
    }
}
