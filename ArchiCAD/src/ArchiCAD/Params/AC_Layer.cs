/*
 * Provides the Grasshopper input parameter for ArchiCAD layer attributes on the generic AC_Attr
 * base, with single-item access and a layer-specific message for a missing attribute. Besides the
 * icon, identifier, help page and canvas attributes, it extends data collection. After the base
 * collection step it inspects the current layer attribute and warns when that layer is hidden or
 * locked.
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
	public sealed class AC_Layer : AC_Attr<ArchiCAD.Types.AC_Layer>
	{
		#region Overriden Properties
		protected override Bitmap Icon
		{
			get
			{
				return ImageResources.Input_Param_Layer;
			}
		}
			
		public override System.Guid ComponentGuid
		{
			get {
				// This identifier is how saved Grasshopper definitions refer back to this
				// parameter type, so it must stay fixed.
				return new System.Guid( "{C5D83526-A7F8-4E6D-AA59-5A11EFF99A16}" );
			}
		}
		#endregion
		public AC_Layer() : base(	Resources.Resources.AC_Layer_Param_Name,
		                                    Resources.Resources.AC_Layer_Param_NickName,
		                                    Resources.Resources.AC_Layer_Param_Description,
		                                    Resources.Resources.AC_ARCHICAD,
		                                    Resources.Resources.AC_Input,
		                                    GH_ParamAccess.item)
		{
			this.InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Layer;
		}
		#region Overriden Methods
		protected override void CollectVolatileData_Custom()
		{
			// The base step runs first, so the checks below read AcAttribute as it stands after
			// collection.
			base.CollectVolatileData_Custom();
			
			// With no attribute there is nothing to inspect, so no warnings are added.
			if( this.AcAttribute == null ){
				return;
			}
			
			// The two checks are independent: a layer that is both hidden and locked yields two
			// warnings, and a null Value yields none.
			if( this.AcAttribute.Value != null && this.AcAttribute.Value.IsHidden ) {
				this.AddRuntimeMessage( GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Layer_Param_Warning_Hidden );
			}
			if( this.AcAttribute.Value != null && this.AcAttribute.Value.IsLocked ) {
				this.AddRuntimeMessage( GH_RuntimeMessageLevel.Warning, Resources.Resources.AC_Layer_Param_Warning_Locked );
			}
		}
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter( this )
			{
				Title = Resources.Resources.AC_Layer_Param_Html_Title,
				Description = Resources.Resources.AC_Layer_Param_Html_Description,
			};
			formatter.AddRemark( Resources.Resources.AC_Layer_Param_Html_Remark,
									GH_HtmlFormatterPalette.Neutral,
									GH_HtmlFormatterPalette.Info );
			// Compose material using the formatter and return generated HTML help text.
			return formatter.HtmlFormat();
		}
		public override void CreateAttributes()
		{
			this.m_attributes = new ArchiCAD.Attributes.AC_Layer( this );
		}
		#endregion
	}
}
