/*
 * Defines a hidden Grasshopper persistent parameter for Types.AC_Curve values. It derives from
 * AC_PersistentParam, so it shares the connection-status runtime messages and the
 * VolatileDataCollected event. It builds its help page from resource strings and disables manual
 * entry: both prompts return cancel. The context-menu entries for prompting, collection
 * management, destroying persistent data, extracting the parameter and internalising data are all
 * overridden with empty bodies.
 */
using ArchiCAD.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ArchiCAD.PersistentParams
{
    using ParamType = Types.AC_Curve;

    public sealed class AC_Curve : AC_PersistentParam<Types.AC_Curve>
    {
        protected override System.Drawing.Bitmap Icon => ImageResources.AC_Polyline_PersistentParam_Icon;
        public override Guid ComponentGuid => new Guid("{3F07C65C-FC35-402F-AD4F-EE0F00B5B43E}");
        /// <summary>
        /// Hidden exposure keeps the parameter off the component ribbon.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public AC_Curve() : base(Resources.Resources.AC_Curve_PersistentParam_Name,
                             Resources.Resources.AC_Curve_PersistentParam_NickName,
                             Resources.Resources.AC_Curve_PersistentParam_Description,
                             Resources.Resources.AC_ARCHICAD,
                             Resources.Resources.AC_Parameters)
        {
        }

        protected override string HtmlHelp_Source()
        {
            // The formatter collects a title, a description and the remarks below, and HtmlFormat
            // renders them into the HTML shown in the help window.
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter,
                Description = Resources.Resources.PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_
            };

            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_means_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Point_geometry_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHICAD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_only_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulting_point_will_be_in_the_xy_plane_in_Grasshopper_);
            formatter.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);

            return formatter.HtmlFormat();
        }

        /// <summary>
        /// Returning cancel reports the prompt as abandoned, so value is left as it was and no
        /// persistent data is set.
        /// </summary>
        protected override GH_GetterResult Prompt_Singular(ref ParamType value) => GH_GetterResult.cancel;

        protected override GH_GetterResult Prompt_Plural(ref List<ParamType> values) => GH_GetterResult.cancel;

        /// <summary>
        /// Each empty override adds nothing where the base class would add its menu item, which
        /// removes that entry from the parameter's context menu.
        /// </summary>
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }
        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }
        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }
        protected override void Menu_AppendDestroyPersistent(ToolStripDropDown menu) { }
        protected override void Menu_AppendExtractParameter(ToolStripDropDown menu) { }
        protected override void Menu_AppendInternaliseData(ToolStripDropDown menu) { }
    }
}
