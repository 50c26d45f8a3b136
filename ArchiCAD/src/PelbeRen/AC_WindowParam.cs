/*
 * A Grasshopper parameter that holds AC_Window items, with a fixed component id, an icon, HTML
 * help built from resource strings and the ArchiCAD window element type.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using GH_IO.Serialization;
using GrassHopperConnection;
using PelbeRen.Resources;

namespace PelbeRen
{
    /// <summary>
    /// Class representing a ARCHICAD window parameter in Grasshopper.
    /// </summary>
    public sealed class AC_WindowParam : AC_PersistentGeometryParam<AC_Window>
    {
        /// <summary>
        /// Defines the ARCHICAD Window.
        /// </summary>
        public AC_WindowParam()
            : base(Resources.Resources.AC_Window_ToString_Window,
                Resources.Resources.AC_WindowParam_AC_WindowParam_Win,
                Resources.Resources.AC_WindowParam_AC_WindowParam_Contains_a_collection_of_ARCHICAD_Windows_,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        public override Guid ComponentGuid
        {
            // A fixed id that Grasshopper uses to recognise this parameter type in saved
            // definitions, so changing it stops existing files from finding it.
            get { return new Guid("{36942A16-184E-4B31-8FF3-69387878EE61}"); }
        }

        protected override Bitmap Icon
        {
            get { return Resources.Resources.WindowParam; }
        }

        protected override string HtmlHelp_Source()
        {
            // The help page is put together from a title, a description and two remarks, all taken
            // from the resource strings.
            var _helpFormatter = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_parameter,
                Description = Resources.Resources.AC_WindowParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Window_geometry_
            };
            _helpFormatter.AddRemark(Resources.Resources.AC_WindowParam_HtmlHelp_Source_ARCHICAD_Window_data_can_either_be_produced_by_an_ARCHICAD_Window_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Window_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.PaletteH);
            _helpFormatter.AddRemark(Resources.Resources.AC_WindowParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.PaletteH);

            return _helpFormatter.HtmlFormat();
        }
        /// <summary>
        /// ARCHICAD Element Type
        /// </summary>
        /// <value></value>
        public override API_ElemTypeID ParamType
        {
            get
            {
                // Tells the base parameter which ArchiCAD element type this parameter handles,
                // here windows.
                return API_ElemTypeID.API_WindowID;
            }
        }
    }
}
