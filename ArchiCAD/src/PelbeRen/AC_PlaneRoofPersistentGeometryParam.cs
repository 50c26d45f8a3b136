/*
 * Declares the Grasshopper parameter that holds AC_PlaneRoof values, giving
 * AC_PersistentGeometryParam its names, fixed GUID, icon and help text. ParamType ties it to
 * API_RoofID, and AC_PlaneRoofComponent uses it as its output.
 */
using System;
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class AC_PlaneRoofPersistentGeometryParam : AC_PersistentGeometryParam<AC_PlaneRoof>
    {
        /// <summary>
        /// The same resource string serves as both the name and the nickname.
        /// </summary>
        public AC_PlaneRoofPersistentGeometryParam()
            : base(Resources.Resources.AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof,
                Resources.Resources.AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Roof,
                Resources.Resources.AC_PlaneRoofPersistentGeometryParam_AC_PlaneRoofPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Single_plain_Roofs_,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        /// <summary>
        /// Grasshopper finds this parameter in saved definitions by this GUID, so the value has to
        /// stay the same.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{21BA5491-AD33-4513-BEF2-7589EF355570}"); }
        }

        protected override Bitmap Icon
        {
            get { return Resources.Resources.PlaneRoofParam; }
        }

        /// <summary>
        /// The help page is built only from this parameter's title, description and two remarks.
        /// Unlike the component's help, no base help text is added.
        /// </summary>
        protected override string HtmlHelp_Source()
        {
            var source = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_parameter,
                Description = Resources.Resources.AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Single_plane_Roof_geometry_
            };
            source.AddRemark(Resources.Resources.AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Single_plane_Roof_data_can_either_be_produced_by_an_ARCHICAD_Single_plane_Roof_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Single_plane_Roof_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_,
                GH_HtmlFormatterPalette.Main, GH_HtmlFormatterPalette.SubTree);
            source.AddRemark(Resources.Resources.AC_PlaneRoofPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Main, GH_HtmlFormatterPalette.SubTree);

            return source.HtmlFormat();
        }

        public override API_ElemTypeID ParamType
        {
            get { return API_ElemTypeID.API_RoofID; }
        }
    }
}
