using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using GrassHopperConnection;
using PelbeRen.Resources;
using Grasshopper;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using GH_IO.Serialization;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Represents a line type parameter.
	/// </summary>
	public sealed class AC_LineTypePersistentParam : AC_AttributePersistentParam<AC_LineType>
	{

		/// <summary>
		/// Constructor of AC_LineTypePersistentParam.
		/// </summary>
		public AC_LineTypePersistentParam() : base(Resources.Resources.AC_LineTypeParam_AC_LineTypeParam_Line_Type, Resources.Resources.AC_LineTypeParam_AC_LineTypeParam_LineTp, Resources.Resources.AC_LineTypePersistentParam_AC_LineTypePersistentParam_Contains_a_collection_of_ARCHICAD_Line_Type_attributes_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{
			// remove all sources from the list
			this.RemoveAllSources();
		}

		/// <summary>
		/// Icon of AC_LineTypePersistentParam.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_LineType;

		/// <summary>
		/// Component guid.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{D78C5F8A-47CF-40EA-842B-7BB85E250409}");

		/// <summary>
		/// Methods inherited from <see cref="AC_AttributePersistentParam{t}"/>.
		/// </summary>
		protected override AttributeType ParamAttributeType => AttributeType.LinetypeAttribute;

		/// <summary>
		/// A cancel keeps the old persistent data; OK replaces it with exactly one line type.
		/// </summary>
		private void OnSelectorClosed(object sender, EventArgs eventArgs)
		{
			// capture the sender object (the window)
			var selectorWindow = (ACLineTypeSelector)sender;
			// de-wire te closed event
			selectorWindow.Closed -= OnSelectorClosed;
			// if the user didn't close the window with ok, the selection failed
			if (selectorWindow.DialogResult != DialogResult.OK)
				return;

			// clear persistence
			PersistentData.Clear();

			// add the selected line type to the persistence
			PersistentData.Append(new AC_LineType(selectorWindow.Selected));

			// set the params state and request a recompute
			this.ExpireSolution(true);
		}

		/// <summary>
		/// Check <see cref="IGH_InstanceDescription"/> for additional description.
		/// </summary>
		/// <returns></returns>
		protected override string HtmlHelp_Source()
		{
			// get the description object of this instance
			var hs = new GH_HtmlFormatter(this) { Title = Resources.Resources.AC_LineTypePersistentParam_HtmlHelp_Source_ARCHICAD_Line_Type_parameter, Description = Resources.Resources.AC_LineTypePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Line_Type_attributes_ };
			// add a remark sections
			hs.AddRemark(Resources.Resources.AC_LineTypePersistentParam_HtmlHelp_Source_ARCHICAD_Line_Type_data_references_a_Line_Type_loaded_into_the_Line_Type_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// The remarks appear in the help in this order.
			hs.AddRemark(Resources.Resources.AC_LineTypePersistentParam_HtmlHelp_Source_ARCHICAD_Line_Type_data_can_be_provided_by_the_ARCHICAD_Line_Type_Selector_node_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// Each failed conversion adds its own error message.
			hs.AddRemark(Resources.Resources.AC_LineTypePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);

			// return the complete html formatted version
			return hs.HtmlFormat();
		}

		/// <summary>
		/// Shows an <see cref="ACLineTypeSelector"/> window.
		/// </summary>
		/// <param name="attributes"></param>
		protected override void ShowSelector(List<ElementAttributeManaged> attributes)
		{
			// update the property of the Active Canvas
			if (Instances.ActiveCanvas.InvokeRequired)
			{
				// The selector form has to be created on the canvas UI thread.
				Instances.ActiveCanvas.BeginInvoke((MethodInvoker) (() => this.ShowSelector(attributes)));
				// Prevents a second window from being made on the calling thread.
				return;
			}

			// get a new selector window
			var selectorWindow = new ACLineTypeSelector(attributes, (PersistentDataCount == 0) ? null : this.PersistentData.get_FirstItem(true).Value);
			// register to the closed event
			selectorWindow.Closed += OnSelectorClosed;

			// show the selector window modeless
			selectorWindow.Show();
		}
	}
}
