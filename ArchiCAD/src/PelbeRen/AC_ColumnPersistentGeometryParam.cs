/*
 * Defines the Grasshopper parameter type that holds ARCHICAD column geometry, specializing the
 * generic persistent geometry parameter for AC_Column. It hands the base a localized name,
 * nickname, description, category and subcategory, and adds a fixed component GUID, an icon, HTML
 * help text and the element type ID for columns.
 */
using System;
using System.Drawing;
using API = PelbeRen.APITypes;

namespace PelbeRen
{
	/// <summary>
	/// ARCHICAD Column Persistence Data used for Parameter's Data Type 
	/// </summary>
	public class AC_ColumnPersistentGeometryParam : AC_PersistentGeometryParam<AC_Column>
	{
		public AC_ColumnPersistentGeometryParam() :
			base( Resources.Resources.AC_Column_ToString_Column, Resources.Resources.AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Colu, Resources.Resources.AC_ColumnPersistentGeometryParam_AC_ColumnPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Columns_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters )
		{ }

		/// <summary>
		/// A constant GUID, because Grasshopper identifies the parameter type by it when loading
		/// saved documents; changing it would break existing files.
		/// </summary>
		public override Guid ComponentGuid => new Guid( "{92397A13-7E7C-4FA5-96DA-1395FC85B3DD}" );
		protected override Bitmap Icon => Resources.Resources.ColumnParam;

		protected override string HtmlHelp_Source()
		{
			// The help page is built from a title, a description and two black-on-white remarks,
			// then rendered to HTML.
			var node = new Grasshopper.GUI.HTML.GH_HtmlFormatter( this ) {
				Title = Resources.Resources.AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_parameter,
				Description = Resources.Resources.AC_ColumnPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Column_geometry_
			};
			node.AddRemark( Resources.Resources.AC_ColumnPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Column_data_can_either_be_produced_by_an_ARCHICAD_Column_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Column_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_,
				Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Black, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.White );
			node.AddRemark( Resources.Resources.AC_ColumnPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_,
				Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Black, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.White );
			return node.HtmlFormat();
		}

		/// <summary>
		/// Reports the column element type, which ties this parameter to ARCHICAD columns.
		/// </summary>
		public override API_ElemTypeID ParamType =>API_ElemTypeID.API_ColumnID;
	}
}
