/*
 * Provides the Grasshopper input parameter for ArchiCAD profile attributes on the generic AC_Attr
 * base, with single-item access and a profile-specific missing-attribute message. Its help page
 * differs from the other input parameters by carrying two remarks rather than one. The icon, fixed
 * identifier and canvas attributes are supplied the same way as for the other ArchiCAD attribute
 * inputs.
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
	public sealed class AC_Profile : AC_Attr<ArchiCAD.Types.AC_Profile>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Profile;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// Saved definitions refer to this parameter type by this identifier, so altering
				// it breaks reopening them.
				return new System.Guid( "{A282EE1E-1CFA-4134-9C32-88E724B7DC6F}" );
			}
		}
		#endregion
		public AC_Profile() : base(	Resources.Resources.AC_Profile_Param_Name,
		                                    Resources.Resources.AC_Profile_Param_Nickname,
		                                    Resources.Resources.AC_Profile_Param_Description,
		                                    Resources.Resources.AC_ARCHICAD,
		                                    Resources.Resources.AC_Input,
		                                    GH_ParamAccess.item)
		{
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Profile;
		}
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector,
				Description = Resources.Resources.AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_,
			};
			// Remarks are appended in call order, so this selector remark appears before the
			// second one below.
			formatter.AddRemark( Resources.Resources.AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			formatter.AddRemark( Resources.Resources.AC_Profile_PersistentParam_Html_Remark4,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			// Canvas display and interaction are handled by this attribute object, created with
			// this parameter as its owner.
			this.m_attributes = new ArchiCAD.Attributes.AC_Profile( this );
		}
		#endregion
	}
}
