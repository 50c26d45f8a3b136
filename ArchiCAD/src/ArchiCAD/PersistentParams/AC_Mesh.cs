/*
 * Persistent parameter for ArchiCAD mesh elements, which sets the element type to Mesh for picking
 * and provides the icon, id, resource strings and a two-remark help page. All data handling is
 * inherited from AC_Elem; the two menu overrides change only the item text and still route to the
 * base plural and singular pick handlers.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using System.Windows.Forms;

#endregion

namespace ArchiCAD.PersistentParams
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public sealed class AC_Mesh : AC_Elem<Types.AC_Mesh>
	{
		#region Properties

		protected override Bitmap Icon => ImageResources.AC_Mesh_PersistentParam_Icon;

		/// <summary>
		/// Saved documents are matched to this parameter by this id, so changing it would break
		/// loading them.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{F088CCCB-BC79-4EDE-98BE-3C238899EEB9}");

		public override AC_Elem_Type ParamType => AC_Elem_Type.Mesh;

		#endregion

		#region Constructor

		public AC_Mesh()
			: base(Resources.Resources.AC_Mesh_PersistentParam_Name,
				Resources.Resources.AC_Mesh_PersistentParam_NickName,
				Resources.Resources.AC_Mesh_PersistentParam_Description,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters)
		{
		}

		#endregion

		#region Protected Functions

		protected override string HtmlHelp_Source()
		{
			var html = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Mesh_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Mesh_PersistentParam_Html_Description
			};
			html.AddRemark(Resources.Resources.AC_Mesh_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			html.AddRemark(Resources.Resources.AC_Mesh_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			return html.HtmlFormat();
		}

		/// <summary>
		/// Uses one mesh-specific string instead of the base label assembled around TypeName.
		/// </summary>
		protected override ToolStripMenuItem Menu_CustomMultiValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Mesh_PersistentParam_Set_Multiple, null,
				PromptPluralHandler);

		protected override ToolStripMenuItem Menu_CustomSingleValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Mesh_PersistentParam_Set_One, null, PromptSingularHandler);

		#endregion
	}
}
