/*
 * Defines the Grasshopper parameter that holds AC_Polyline items, supplying its display texts,
 * fixed component GUID, icon, exposure and HTML help page. It reports API_PolyLineID as its
 * element type to the generic AC_PersistentGeometryParam base, which stores and handles the
 * AC_Polyline values. AC_PolylineComponent reuses the same name and nickname resources for its
 * output.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using PelbeRen.Resources;

namespace PelbeRen
{
	/// <summary>
	/// PersitentGeometryParameter for ARCHICAD_Polyline goo data type
	/// </summary>
	public sealed class AC_PolylinePersistentGeometryParam : AC_PersistentGeometryParam<AC_Polyline>
	{
		public AC_PolylinePersistentGeometryParam () :
			base
			(
				Resources.Resources.AC_Polyline_ToString__2D_Curve,
				Resources.Resources.AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam__2DC,
				Resources.Resources.AC_PolylinePersistentGeometryParam_AC_PolylinePersistentGeometryParam_Contains_a_collection_of_plane_ARCHICAD_curves_,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters
			) {}

		#region Overrides
		/// <summary>
		/// This GUID identifies the parameter in saved Grasshopper definitions. Changing it means
		/// existing definitions no longer find this parameter.
		/// </summary>
		public override Guid ComponentGuid => new Guid ( "AB3FC418-5145-430A-AA6C-E9B1013789B8" );

		public override GH_Exposure Exposure => GH_Exposure.primary;

		protected override Bitmap Icon => Resources.Resources.Curve2DParam;

		/// <summary>
		/// Ties this parameter to ARCHICAD polyline elements; the spline parameter reports
		/// API_SplineID instead.
		/// </summary>
		public override API_ElemTypeID ParamType => API_ElemTypeID.API_PolyLineID;

		protected override string HtmlHelp_Source ()
		{
			// The help page is built from a title, a description and four remarks in the order
			// they are added, and is returned as formatted HTML.
			var html = new GH_HtmlFormatter ( this ) {
				Title = Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_parameter,
				Description = Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_2D_Curve_geometry_
			};

			html.AddRemark ( Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Curve_element__Polyline__Line_or_Circle___this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ );

			html.AddRemark ( Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_2D_Curve_data_is_compatible_with_Grasshopper_Curve_data__This_means_you_can_feed_ARCHICAD_2D_Curve_data_into_components_that_accept_Grasshopper_Curve_geometry_ );

			html.AddRemark ( Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_Existing_2D_elements_referenced_in_ARCHICAD_will_always_be_placed_on_the_xy_plane_in_Grasshopper_regardless_of_which_ARCHICAD_Viewpoint_they_are_originally_part_of_ );

			html.AddRemark ( Resources.Resources.AC_PolylinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ );

			return html.HtmlFormat ();
		}
		#endregion
	}
}
