/*
 * Defines a persistent Grasshopper parameter that stores ARCHICAD Composite attributes.
 * ParamAttributeType tells the base class that this parameter handles Composites. ShowSelector
 * receives the project's attribute list and, on the canvas UI thread, opens a non-modal
 * ACCompositeSelector with the current first value preselected. When the dialog closes with OK,
 * OnSelectorClosed replaces all persistent data with the chosen Composite and expires the
 * solution; any other result changes nothing. The dialog result reaches this code only through the
 * Closed event, so that subscription is what connects the selector back to the parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper.GUI;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;
using Grasshopper;

namespace PelbeRen.ArchiCADAttributes
{
    // ReSharper disable once InconsistentNaming
    public sealed class AC_CompositePersistentParam : AC_AttributePersistentParam<AC_Composite>
    {
        public AC_CompositePersistentParam() : base(Resources.Resources.AC_Composite_TypeDescription_Composite,
            Resources.Resources.AC_Composite_TypeDescription_Composite,
            Resources.Resources.AC_CompositePersistentParam_AC_CompositePersistentParam_Contains_a_collection_of_ARCHICAD_Composite_attributes_,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
            // Starts with no wired sources, so the value comes from persistent data set through
            // the selector.
            RemoveAllSources();
        }

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Composite;

        public override System.Guid ComponentGuid => new System.Guid("{88116956-A450-4A05-B22E-CEB58B02A7E3}");

        /// <summary>
        /// Tells the base class which kind of ARCHICAD attribute this parameter works with.
        /// </summary>
        protected override GrassHopperConnection.AttributeType ParamAttributeType => GrassHopperConnection.AttributeType.Composite;

        /// <summary>
        /// Runs once when the selector window closes, whether it was confirmed or cancelled.
        /// </summary>
        private void OnSelectorClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACCompositeSelector) sender;
            // Unsubscribes first, so the handler cannot run twice and the closed dialog holds no
            // reference back to this parameter.
            selector.Closed -= OnSelectorClosed;
            if (selector.DialogResult != DialogResult.OK)
                return;

            // change persistent data
            PersistentData.Clear();
            PersistentData.Append(new AC_Composite(selector.Selected));

            // Passing true recomputes the solution, so downstream components see the new Composite
            // right away.
            ExpireSolution(true);
        }

        protected override string HtmlHelp_Source()
        {
            var formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_parameter,
                Description = Resources.Resources.AC_CompositePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Composite_attributes_
            };
            formatter.AddRemark(Resources.Resources.AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_references_a_Composite_loaded_into_the_Composite_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
            formatter.AddRemark(Resources.Resources.AC_CompositePersistentParam_HtmlHelp_Source_ARCHICAD_Composite_data_can_be_provided_by_the_ARCHICAD_Composite_Selector_node_);
            formatter.AddRemark(Resources.Resources.AC_CompositePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
            return formatter.HtmlFormat();
        }

        protected override void ShowSelector(List<GrassHopperConnection.ElementAttributeManaged> attributes)
        {
            // The attribute list can arrive on a thread other than the canvas thread, and WinForms
            // windows must be created on the UI thread.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                // Posts the same call to the canvas thread without waiting, so this call returns
                // before the dialog appears.
                Instances.ActiveCanvas.BeginInvoke((MethodInvoker)(() => ShowSelector(attributes)));
                return;
            }
           
            // With no persistent data, nothing is preselected; otherwise the first non-null stored
            // Composite's value is passed as the initial selection.
            var selector = new ACCompositeSelector(attributes,
                PersistentDataCount == 0 ? null : PersistentData.get_FirstItem(true).Value);
            selector.Closed += OnSelectorClosed;
            // Show is non-modal, so the choice is handled later in OnSelectorClosed rather than
            // here.
            selector.Show();
        }
    }
}
