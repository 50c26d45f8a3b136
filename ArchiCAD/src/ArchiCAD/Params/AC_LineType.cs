/*
 * Provides the Grasshopper input parameter for ArchiCAD line type attributes on the generic
 * AC_Attr base, with ArchiCAD.Types.AC_LineType as its item type and single-item access. The
 * constructor passes localized labels plus the ArchiCAD category and input subcategory, and sets
 * the line-type message shown for a missing attribute. Grasshopper then queries the icon, the
 * fixed identifier, the help page and the canvas attributes.
 */
#region Using Directives
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;

using ArchiCAD.Attributes;
using ArchiCAD.Types;
using ArchiCAD.Resources;
#endregion

namespace ArchiCAD.Params
{
	public sealed class AC_LineType : AC_Attr<ArchiCAD.Types.AC_LineType>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get {
				return ImageResources.Input_Param_LineType;
			}
		}

		public override System.Guid ComponentGuid
		{
			get {
				// Saved definitions locate this parameter type by this identifier; changing it
				// breaks loading of existing files.
				return new System.Guid( "{C8965A8F-9230-4BEC-A043-88BBCB5CADC2}" );
			}
		}
		#endregion
		public AC_LineType() : base(	Resources.Resources.AC_LineType_Param_Name,
		                                Resources.Resources.AC_LineType_Param_Nickname,
		                                Resources.Resources.AC_LineType_Param_Description,
		                                Resources.Resources.AC_ARCHICAD,
		                                Resources.Resources.AC_Input,
		                                GH_ParamAccess.item)
		{
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Line_Type;
		}
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_ARCHICAD_Line_Type_Selector,
				Description = Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_Line_Type_Selector_is_a_special_interface_object_that_provides_a_list_of_Line_Type_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Line_Types_is_ARCHICAD_,
			};
			// Appends a single info-styled remark after the title and description set above.
			formatter.AddRemark( Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_By_using_the_Line_Type_Selector_you_reference_a_pattern_loaded_into_the_Line_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			// The attribute object is constructed with this parameter as its owner, linking canvas
			// display to this instance.
			this.m_attributes = new ArchiCAD.Attributes.AC_LineType( this );
		}
		#endregion
	}
}
