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
	/// Represents a pen type parameter.
	/// </summary>
	public sealed class AC_PenPersistentParam : AC_AttributePersistentParam<AC_Pen>
	{
		/// <summary>
		/// Constructor of AC_PenPersistentParam.
		/// </summary>
		public AC_PenPersistentParam() : base(Resources.Resources.AC_Pen_TypeDescription_Pen, Resources.Resources.AC_Pen_TypeDescription_Pen, Resources.Resources.AC_PenPersistentParam_AC_PenPersistentParam_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{
			// remove all sources from the list
			this.RemoveAllSources();
		}

		/// <summary>
		/// Icon of AC_PenPersistentParam.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Pen;

		/// <summary>
		/// Component guid.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{6A02ADFD-B585-4C73-A0B1-0856F7904824}");

		/// <summary>
		/// Methods inherited from <see cref="AC_AttributePersistentParam{t}"/>.
		/// </summary>
		protected override AttributeType ParamAttributeType => AttributeType.PenAttribute;

		/// <summary>
		/// Runs when the modeless selector closes; only an OK result replaces the stored pen.
		/// </summary>
		private void OnSelectorClosed(object sender, EventArgs eventArgs)
		{
			// capture the sender object (the window)
			var selectorWindow = (ACPenSelector)sender;
			// de-wire te closed event
			selectorWindow.Closed -= OnSelectorClosed;
			// if the user didn't close the window with ok, the selection failed
			if (selectorWindow.DialogResult != DialogResult.OK)
				return;

			// clear persistence
			PersistentData.Clear();

			// add the selected pen to the persistence
			PersistentData.Append(new AC_Pen(selectorWindow.Selected));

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
			var hs = new GH_HtmlFormatter(this) { Title = Resources.Resources.AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_parameter, Description = Resources.Resources.AC_PenPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Pen_attributes_ };
			// add a remark sections
			hs.AddRemark(Resources.Resources.AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_references_a_Pen_loaded_into_the_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// The remarks are rendered in the order they are added here.
			hs.AddRemark(Resources.Resources.AC_PenPersistentParam_HtmlHelp_Source_ARCHICAD_Pen_data_can_be_provided_by_the_ARCHICAD_Pen_Selector_node_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// Failed casts leave one error message per item rather than dropping data silently.
			hs.AddRemark(Resources.Resources.AC_PenPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);

			// return the complete html formatted version
			return hs.HtmlFormat();
		}

		/// <summary>
		/// Shows an <see cref="ACPenSelector"/> window.
		/// </summary>
		/// <param name="attributes"></param>
		protected override void ShowSelector(List<ElementAttributeManaged> attributes)
		{
			// update the property of the Active Canvas
			if (Instances.ActiveCanvas.InvokeRequired)
			{
				// Windows Forms controls must be created on the UI thread, so a call from another
				// thread re-posts itself there and returns at once.
				Instances.ActiveCanvas.BeginInvoke((MethodInvoker) (() => this.ShowSelector(attributes)));
				// Without this return the window would also be built on the wrong thread.
				return;
			}

			// get a new selector window
			var selectorWindow = new ACPenSelector(attributes, (PersistentDataCount == 0) ? null : this.PersistentData.get_FirstItem(true).Value);
			// register to the closed event
			selectorWindow.Closed += OnSelectorClosed;

			// show the selector window modeless
			selectorWindow.Show();
		}
	}
}
