/*
 * Persistent parameter for ArchiCAD hatch elements: it fixes the element type to Hatch for the
 * get-elements command, supplies the icon, id and resource strings, and builds a help page with
 * two remarks. Picking, syncing and clearing come from AC_Elem, and the menu overrides only swap
 * the labels while keeping the shared plural and singular pick handlers.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using ArchiCAD.Base;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using System.Windows.Forms;

#endregion

namespace ArchiCAD.PersistentParams
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public sealed class AC_Hatch : AC_Elem<Types.AC_Hatch>
	{
		#region Properties

		protected override Bitmap Icon => ImageResources.AC_Hatch_PersistentParam_Icon;

		/// <summary>
		/// Grasshopper matches saved documents to this parameter by this id, so it must stay
		/// unchanged.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{20BD3401-B4BA-41CC-9152-EEE9E609B6A7}");

		public override AC_Elem_Type ParamType => AC_Elem_Type.Hatch;

		#endregion

		#region Constructor

		public AC_Hatch()
			: base(Resources.Resources.AC_Hatch_PersistentParam_Name,
				Resources.Resources.AC_Hatch_PersistentParam_NickName,
				Resources.Resources.AC_Hatch_PersistentParam_Description,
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
				Title = Resources.Resources.AC_Hatch_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Hatch_PersistentParam_Html_Description
			};
			html.AddRemark(Resources.Resources.AC_Hatch_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			html.AddRemark(Resources.Resources.AC_Hatch_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			return html.HtmlFormat();
		}

		/// <summary>
		/// Replaces the base label, which joins TypeName between two resource strings, with a
		/// single hatch-specific string.
		/// </summary>
		protected override ToolStripMenuItem Menu_CustomMultiValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Hatch_PersistentParam_Set_Multiple, null, PromptPluralHandler);

		protected override ToolStripMenuItem Menu_CustomSingleValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Hatch_PersistentParam_Set_One, null, PromptSingularHandler);

		#endregion
	}
}
