/*
 * Provides the Grasshopper input parameter for ArchiCAD zone category attributes on the generic
 * AC_Attr base, with single-item access and a zone-category message for a missing attribute. The
 * members supply the icon, a fixed identifier, a one-remark help page and canvas attributes bound
 * to this parameter.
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
	public sealed class AC_ZoneCategory : AC_Attr<ArchiCAD.Types.AC_ZoneCategory>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_ZoneCat;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// Grasshopper uses this identifier to recognise the type when loading saved
				// definitions, so it must stay unchanged.
				return new System.Guid( "{30387C11-1053-4AD6-980E-BAD9580D0732}" );
			}
		}
		#endregion
		public AC_ZoneCategory() : base(	Resources.Resources.AC_ZoneCategory_Param_Name,
                                            Resources.Resources.AC_ZoneCategory_Param_NickName,
		                                    Resources.Resources.AC_ZoneCategory_Param_Description,
		                                    Resources.Resources.AC_ARCHICAD,
		                                    Resources.Resources.AC_Input,
		                                    GH_ParamAccess.item)
		{
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_ZoneCategory;
		}
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_ZoneCategory_Param_Html_Title,
				Description = Resources.Resources.AC_ZoneCategory_Param_Html_Description,
			};
			formatter.AddRemark( Resources.Resources.AC_ZoneCategory_Param_Html_Remark,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			this.m_attributes = new ArchiCAD.Attributes.AC_ZoneCategory( this );
		}
		#endregion
	}
}
