/*
 * Provides the Grasshopper input parameter for ArchiCAD composite attributes, built on the generic
 * AC_Attr base with ArchiCAD.Types.AC_Composite as its item type. The constructor hands the base
 * localized name, nickname, description, category and subcategory strings with single-item access,
 * then sets the message used when no valid attribute is present. Grasshopper asks the class for
 * its icon, stable identifier, help page and canvas attributes; the attributes are an
 * ArchiCAD.Attributes.AC_Composite bound to this parameter.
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
	public sealed class AC_Composite : AC_Attr<ArchiCAD.Types.AC_Composite>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Composite;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// Grasshopper writes this identifier into saved definitions to find the object
				// type again, so changing it stops existing files from loading this parameter.
				return new System.Guid( "{28FC0876-748F-41A1-B682-12E3DF9B94DC}" );
			}
		}
		#endregion
		public AC_Composite() : base(	Resources.Resources.AC_Composite_Param_Name,
		                                Resources.Resources.AC_Composite_Param_Nickname,
		                                Resources.Resources.AC_Composite_Param_Description,
		                                Resources.Resources.AC_ARCHICAD,
		                                Resources.Resources.AC_Input,
		                                GH_ParamAccess.item)
		{
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Composite;
		}
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_CompositeParam_HtmlHelp_Source_ARCHICAD_Composite_Selector,
				Description = Resources.Resources.AC_CompositeParam_HtmlHelp_Source_Composite_Selector_is_a_special_interface_object_that_provides_a_list_of_Composite_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Composites_in_ARCHICAD_,
			};
			formatter.AddRemark( Resources.Resources.AC_CompositeParam_HtmlHelp_Source_By_using_the_Composite_Selector_you_reference_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			// Replaces the default canvas attributes with the ArchiCAD-specific display object,
			// which receives this parameter as its owner.
			this.m_attributes = new ArchiCAD.Attributes.AC_Composite( this );
		}
		#endregion
	}
}
