/*
 * Declares the Grasshopper parameter that carries AC_Spline items. It gives the
 * AC_PersistentGeometryParam base its display texts, GUID, icon, primary exposure, the ARCHICAD
 * spline element type and an HTML help page, and the base handles the stored AC_Spline values.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using PelbeRen.Resources;

namespace PelbeRen
{
	public sealed class AC_SplinePersistentGeometryParam : AC_PersistentGeometryParam<AC_Spline>
	{
		/// <summary>
		/// The same spline resource string serves as both the name and the nickname.
		/// </summary>
		public AC_SplinePersistentGeometryParam () : base (
			Resources.Resources.AC_Spline_ToString_Spline,
			Resources.Resources.AC_Spline_ToString_Spline,
			Resources.Resources.AC_SplinePersistentGeometryParam_AC_SplinePersistentGeometryParam_Contains_a_collection_of_planar_ARCHICAD_Splines,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Parameters
		) { }

		#region Overrides
		/// <summary>
		/// This GUID identifies the parameter in saved definitions, so it must stay the same for
		/// those files to find it.
		/// </summary>
		public override Guid ComponentGuid => new Guid ( "0866A760-6687-4801-A8D0-EE72AE86D990" );

		public override GH_Exposure Exposure => GH_Exposure.primary;

		protected override Bitmap Icon => Resources.Resources.SplineParam;

		/// <summary>
		/// Reports API_SplineID, so the base works with ARCHICAD spline elements; the 2D curve
		/// parameter reports API_PolyLineID.
		/// </summary>
		public override API_ElemTypeID ParamType => API_ElemTypeID.API_SplineID;

		protected override string HtmlHelp_Source ()
		{
			// The help text has a title, a description and three remarks, added in this order and
			// returned as formatted HTML.
			var html = new GH_HtmlFormatter ( this ) {
				Title = Resources.Resources.AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_parameter,
				Description = Resources.Resources.AC_SplinePersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Spline_geometry_
			};

			html.AddRemark ( Resources.Resources.AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_can_either_be_produced_by_an_ARCHICAD_Spline_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Spline_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_ );

			html.AddRemark ( Resources.Resources.AC_SplinePersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Spline_data_type_is_a_subset_of_ARCHICAD_2D_Curve_data_type_and_compatible_with_Grasshopper_s_Curve_data_type_ );

			html.AddRemark ( Resources.Resources.AC_SplinePersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_ );

			return html.HtmlFormat ();
		}
		#endregion
	}
}
