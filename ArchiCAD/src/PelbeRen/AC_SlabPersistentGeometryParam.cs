/*
 * Grasshopper parameter holding AC_Slab items. It supplies their names, category, icon, fixed GUID
 * and HTML help page, and reports the slab element type through ParamType.
 */
using System;
using Grasshopper.GUI.HTML;
using Rhino.Geometry;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
    public sealed class AC_SlabPersistentGeometryParam : AC_PersistentGeometryParam<AC_Slab>
    {
        public AC_SlabPersistentGeometryParam() : base(Resources.Resources.AC_Slab_ToString_Slab,
            Resources.Resources.AC_Slab_ToString_Slab,
            Resources.Resources.AC_SlabPersistentGeometryParam_AC_SlabPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Slabs_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters)
        { }

        /// <summary>
        /// Saved definitions locate this parameter by this GUID, so it must stay unchanged.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{49743F63-B7CD-4BDB-93C3-41F40605DA35}"); } }

        protected override System.Drawing.Bitmap Icon { get { return Resources.Resources.SlabParam; } }

        protected override string HtmlHelp_Source()
        {
            // The help page is assembled from a title, a description and the two remarks below,
            // then rendered to HTML.
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_parameter,
                Description = Resources.Resources.AC_SlabPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Slab_geometry_
            };
            htmlFormatter.AddRemark(Resources.Resources.AC_SlabPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Slab_data_can_either_be_produced_by_an_ARCHICAD_Slab_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Slab_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            htmlFormatter.AddRemark(Resources.Resources.AC_SlabPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Black, GH_HtmlFormatterPalette.Gray);
            return htmlFormatter.HtmlFormat();
        }

        /// <summary>
        /// Identifies the data in this parameter as slab elements.
        /// </summary>
        public override API_ElemTypeID ParamType { get { return API_ElemTypeID.API_SlabID; } }
    }
}
