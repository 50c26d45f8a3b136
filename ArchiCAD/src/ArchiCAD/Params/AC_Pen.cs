/*
 * Provides the Grasshopper input parameter for ArchiCAD pen attributes on the generic AC_Attr
 * base, with single-item access. Its constructor also disconnects all source wires before setting
 * the pen-specific missing-attribute message. The remaining members supply the icon, fixed
 * identifier, help page and canvas attributes.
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
	public sealed class AC_Pen : AC_Attr<ArchiCAD.Types.AC_Pen>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Pen;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// Grasshopper matches saved objects to this type through this identifier, so it
				// must not change.
				return new System.Guid( "{3ACCC4D6-DBE5-451C-A8AD-BA5ED68FE815}" );
			}
		}
		#endregion
		public AC_Pen() : base(	Resources.Resources.AC_Pen_Param_Name,
		                                    Resources.Resources.AC_Pen_Param_NickName,
		                                    Resources.Resources.AC_Pen_Param_Description,
		                                    Resources.Resources.AC_ARCHICAD,
		                                    Resources.Resources.AC_Input,
		                                    GH_ParamAccess.item)
		{
			// Removes every incoming source wire, leaving the parameter with no upstream
			// connections.
			this.RemoveAllSources();
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Pen;
		}
		#region Overriden Methods
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_Pen_Param_Html_Title,
				Description = Resources.Resources.AC_Pen_Param_Html_Description,
			};
			formatter.AddRemark( Resources.Resources.AC_Pen_Param_Html_Remark,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			this.m_attributes = new ArchiCAD.Attributes.AC_Pen( this );
		}
		#endregion
	}
}
