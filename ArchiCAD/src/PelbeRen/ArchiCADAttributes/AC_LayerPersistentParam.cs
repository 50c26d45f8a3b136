/*
 * Provides a parameter that holds an ARCHICAD layer as persistent data, chosen in a layer selector
 * dialog instead of typed or prompted input. The inherited menu item asks the attribute manager
 * for all Layer attributes, and the manager calls ShowSelector back with them. ShowSelector moves
 * to the canvas thread and opens a non-modal ACLayerSelector. OnSelectorClosed then replaces the
 * stored data with the chosen layer and recomputes.
 */
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GrassHopperConnection;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace PelbeRen.ArchiCADAttributes
{
    /// <summary>
    /// AC_Layer persitent param data interface
    /// </summary>
    public sealed class AC_LayerPersistentParam : AC_AttributePersistentParam<AC_Layer>
    {
        #region Constructor and Destructor

        public AC_LayerPersistentParam()
            : base(
                Resources.Resources.AC_Layer_TypeDescription_Layer,
                Resources.Resources.AC_Layer_TypeDescription_Layer,
                Resources.Resources.AC_LayerParam_AC_LayerParam_Represents_a_Layer_of_your_current_ARCHICAD_project_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Input)
        {
            // Starts with no input sources; the value is meant to come from the selector and the
            // stored data.
            RemoveAllSources();
        }

        #endregion

        #region IGH_Component implementation

        protected override Bitmap Icon => Resources.Resources.Input_Param_Layer;

        /// <summary>
        /// Grasshopper recognises this parameter in saved documents by this GUID, so it must stay
        /// fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{65B2AC02-DB7B-4622-9EF6-C0FDC3D59AD8}");

        /// <summary>
        /// Makes the base class request only Layer attributes for the selector and react only to
        /// Layer change notifications.
        /// </summary>
        protected override AttributeType ParamAttributeType => AttributeType.Layer;

        #endregion

        #region Event handlers

        private void OnSelectorClosed(object sender, System.EventArgs eventArgs)
        {
            var selector = (ACLayerSelector)sender;

            // Detaching here stops the closed dialog from holding a reference to this parameter;
            // every ShowSelector call attaches a fresh handler.
            selector.Closed -= OnSelectorClosed;

            // Cancelling or closing the dialog any other way leaves the stored layer untouched.
            if (selector.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Clearing first leaves exactly one item, the selected layer, even if several were
            // stored before.
            PersistentData.Clear();
            PersistentData.Append(new AC_Layer(selector.Selected));

            // Recomputes the solution so downstream components receive the new layer.
            ExpireSolution(true);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Creates the HTML help for the 'AC_Layer Parameter' component
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source()
        {
            var fmt = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_LayerPersistentParam_HtmlHelp_Source_ARCHICAD__Layer_parameter,
                Description = Resources.Resources.AC_LayerPersistentParam_HtmlHelp_Source_Represents_a_collection_of_Layers_available_in_your_current_ARCHICAD_project_
            };

            fmt.AddRemark(Resources.Resources.AC_LayerPersistentParam_HtmlHelp_Source_ARCHICAD_Layer_data_references_a_Layer_in_the_Project_Map_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_, GH_HtmlFormatterPalette.Normal,
                          GH_HtmlFormatterPalette.Negative);
            fmt.AddRemark(Resources.Resources.AC_LayerPersistentParam_HtmlHelp_Source_ARCHICAD_Layer_data_can_be_provided_by_the_ARCHICAD_Layer_Selector_node_, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Negative);
            fmt.AddRemark(Resources.Resources.AC_LayerPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Negative);

            return fmt.HtmlFormat();
        }

        /// <summary>
        /// Creates and displays the Layer selector dialog
        /// </summary>
        protected override void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // The attribute list can arrive on a thread other than the canvas's, and WinForms
            // dialogs must be created on the canvas thread. The call is therefore re-posted there
            // and this invocation returns.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() =>
                {
                    ShowSelector(attributes);
                }));
                return;
            }

            // Preselects the first stored layer, or nothing when the parameter is empty. Show is
            // non-modal, so the choice is handled later in OnSelectorClosed.
            var ACLayerSelector = new ACLayerSelector(attributes, PersistentDataCount == 0 ? null : PersistentData.get_FirstItem(true).Value);
            ACLayerSelector.Closed += OnSelectorClosed;
            ACLayerSelector.Show();
        }
        #endregion
    }
}
