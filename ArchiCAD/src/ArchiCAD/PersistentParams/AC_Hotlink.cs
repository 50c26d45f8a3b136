/*
 * Persistent parameter for ArchiCAD hotlink elements that, beyond the shared AC_Elem behaviour,
 * listens to the settings manager's detailed-preview event and recomputes when it fires. The
 * handler is attached in the constructor, reattached in AddedToDocument, and detached on removal
 * and in the finalizer, so the singleton's event holds at most one subscription from an instance
 * at any time.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Components;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

#endregion

namespace ArchiCAD.PersistentParams
{
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	public sealed class AC_Hotlink : AC_Elem<Types.AC_Hotlink>
	{
		#region Properties

		protected override Bitmap Icon => ImageResources.AC_Hotlink_PersistentParam_Icon;

		public override Guid ComponentGuid => new Guid("{73D2FC5B-CA73-4DB8-A35A-113DA76FBAD8}");

		/// <summary>
		/// Secondary exposure places this parameter in the second group of its toolbar panel.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.secondary;

		public override AC_Elem_Type ParamType => AC_Elem_Type.Hotlink;

		#endregion

		#region Constructor

		public AC_Hotlink()
			: base(Resources.Resources.AC_Hotlink_PersistentParam_Name,
				Resources.Resources.AC_Hotlink_PersistentParam_NickName,
				Resources.Resources.AC_Hotlink_PersistentParam_Description, Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters) =>
			AC_SettingsManager.Instance.DetailedPreviewChanged += DetailedPreviewChanged;

		#endregion

		#region Destructor

		/// <summary>
		/// The handler is also detached when the finalizer runs.
		/// </summary>
		~AC_Hotlink() => AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;

		public override void AddedToDocument(GH_Document document)
		{
			// Removing first prevents a double subscription, since the constructor has already
			// attached the handler and a param can be added again after being removed.
			AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;
			AC_SettingsManager.Instance.DetailedPreviewChanged += DetailedPreviewChanged;
			base.AddedToDocument(document);
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			// Detaching here stops a removed param from recomputing on preview changes while the
			// singleton still holds the handler.
			AC_SettingsManager.Instance.DetailedPreviewChanged -= DetailedPreviewChanged;
			base.RemovedFromDocument(document);
		}

		#endregion

		#region Private Functions

		// ReSharper disable once IdentifierTypo
		private void DetailedPreviewChanged(object sender, AC_DetailedPreviewEventArgs args)
		{
			// When attached to a component, the owning component is expired so its outputs rebuild
			// with the new preview setting; a param without attributes expires itself instead,
			// both through AC_Utility.Invoke.
			if (Attributes != null) {
				AC_Utility.Invoke(new Action(() => Attributes.GetTopLevel.DocObject.ExpireSolution(true)));
				return;
			}

			AC_Utility.Invoke(new Action(() => ExpireSolution(true)));
		}

		#endregion

		#region Protected Functions

		protected override string HtmlHelp_Source()
		{
			var html = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_Hotlink_PersistentParam_Html_Title,
				Description = Resources.Resources.AC_Hotlink_PersistentParam_Html_Description
			};
			html.AddRemark(Resources.Resources.AC_Hotlink_PersistentParam_Html_Remark1, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			html.AddRemark(Resources.Resources.AC_Hotlink_PersistentParam_Html_Remark2, GH_HtmlFormatterPalette.Info,
				GH_HtmlFormatterPalette.Neutral);
			return html.HtmlFormat();
		}

		protected override ToolStripMenuItem Menu_CustomMultiValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Hotlink_PersistentParam_Set_Multiple, null,
				PromptPluralHandler);

		protected override ToolStripMenuItem Menu_CustomSingleValueItem() =>
			new ToolStripMenuItem(Resources.Resources.AC_Hotlink_PersistentParam_Set_One, null, PromptSingularHandler);

		#endregion
	}
}
