/*
 * Defines the fill pattern parameter that keeps its values as persistent data. ParamAttributeType
 * tells the shared base class that it works with fill patterns. ShowSelector opens a selector on
 * the canvas thread, preselecting the first stored item. On OK, the stored data is replaced by the
 * single pattern picked and the solution is recomputed. A cancelled selector changes nothing. The
 * names, icon and help text come from resources; the nickname reuses the input parameter's
 * resource.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Grasshopper;
using GrassHopperConnection;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;

namespace PelbeRen.ArchiCADAttributes {
	public sealed class AC_FillPatternPersistentParam : AC_AttributePersistentParam<AC_FillPattern> {
		public AC_FillPatternPersistentParam() : base(
			PelbeRen.Resources.Resources.AC_FillPattern_TypeDescription_Fill_Pattern,
			PelbeRen.Resources.Resources.AC_FillPatternParam_AC_FillPatternParam_FillPatt,
			PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_AC_FillPatternPersistentParam_Contains_a_collection_of_ARCHICAD_Fill_Pattern_attributes_,
			PelbeRen.Resources.Resources.AC_ARCHICAD,
			PelbeRen.Resources.Resources.AC_Parameters
		) {
			// Starts with no incoming sources.
			this.RemoveAllSources();
		}

		protected override System.Drawing.Bitmap Icon {
			get {
				return PelbeRen.Resources.Resources.Param_FillPattern;
			}
		}

		public override Guid ComponentGuid {
			// Grasshopper identifies this parameter type by this GUID in saved documents, so it
			// must stay fixed.
			get {
				return new Guid("{994490C7-26AE-4275-9116-7DBA1814AA79}");
			}
		}

		protected override AttributeType ParamAttributeType {
			// Reports fill pattern as this parameter's attribute kind to the shared base class.
			get {
				return AttributeType.FillPattern;
			}
		}

		void OnSelectorClosed(object sender, EventArgs eventArgs) {
			ACFillPatternSelector selector = (ACFillPatternSelector) sender;
			// Detaches itself first, so the closed form does not keep calling back into this
			// parameter.
			selector.Closed -= OnSelectorClosed;
			if (selector.DialogResult != DialogResult.OK) {
				return;
			}
			// Clearing before appending leaves exactly one pattern after OK, whatever was stored
			// before.
			this.PersistentData.Clear();
			this.PersistentData.Append(new AC_FillPattern(selector.Selected));
			// Expiring with true recomputes the solution, so downstream components receive the new
			// pattern.
			ExpireSolution(true);
		}
		
		protected override String HtmlHelp_Source() {
			var mHtmlFormatter = new GH_HtmlFormatter(this) {
				Title = PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_parameter,
				Description = PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Fill_Pattern_attributes_
			};
			
			mHtmlFormatter.AddRemark(PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_data_references_a_Fill_Pattern_loaded_into_the_Fill_Pattern_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
			mHtmlFormatter.AddRemark(PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_data_can_be_provided_by_the_ARCHICAD_Fill_Pattern_Selector_node_);
			mHtmlFormatter.AddRemark(PelbeRen.Resources.Resources.AC_FillPatternPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
			return mHtmlFormatter.HtmlFormat();
		}

		protected override void ShowSelector( List<ElementAttributeManaged> attributes) {
			// When this is called off the canvas thread, the call is posted to it with BeginInvoke
			// and runs again there.
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(delegate {
					this.ShowSelector(attributes);
				}));
				return;
			}

			// With no persistent data, null is passed. Otherwise the value of the first item,
			// skipping nulls, is preselected. Show is modeless, and OnSelectorClosed handles the
			// result.
			var selector = new ACFillPatternSelector(attributes, PersistentDataCount == 0 ? null : PersistentData.FirstItem(true).Value);
			selector.Closed += OnSelectorClosed;
			selector.Show();
		}

	}
}
