/*
 * Grasshopper parameter type that holds AC_Beam items, building on the shared persistent geometry
 * parameter. It fixes the display strings, icon, component GUID and ARCHICAD element type, and
 * builds its help page from resource strings.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

using GrassHopperConnection;

namespace PelbeRen
{
    public sealed class AC_BeamPersistentGeometryParam : AC_PersistentGeometryParam<AC_Beam>
    {
        public AC_BeamPersistentGeometryParam()
            : base(Resources.Resources.AC_Beam_ToString_Beam, Resources.Resources.AC_Beam_ToString_Beam, Resources.Resources.AC_BeamPersistentGeometryParam_AC_BeamPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Beams_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        /// <summary>
        /// This GUID identifies the parameter in saved Grasshopper definitions, so it must not
        /// change.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{7935EFDE-F0CE-4EA1-927B-E78BFCEEC576}");

        protected override Bitmap Icon => Resources.Resources.BeamParam;

        /// <summary>
        /// Tells the shared base which ARCHICAD element type this parameter carries.
        /// </summary>
        public override API_ElemTypeID ParamType
        {
            get
            {
                return API_ElemTypeID.API_BeamID;
            }
        }

        /// <summary>
        /// The help page is assembled from a title, a description and two remarks, all from
        /// resources.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_parameter,
                Description = Resources.Resources.AC_BeamPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Beam_geometry_
            };
            html.AddRemark(Resources.Resources.AC_BeamPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Beam_data_can_either_be_produced_by_an_ARCHICAD_Beam_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Beam_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_); html.AddRemark(Resources.Resources.AC_BeamPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
            return html.HtmlFormat();
        }
    }
}
