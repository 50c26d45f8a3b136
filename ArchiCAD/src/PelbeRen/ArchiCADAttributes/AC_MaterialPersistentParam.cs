/*
 * Provides a parameter that keeps ARCHICAD Surface attributes as persistent data, set through a
 * Surface selector dialog; the usual prompt and collection menus are disabled by the base class.
 * Its single-value menu item asks the attribute manager for Material attributes. The manager
 * passes them to ShowSelector, which opens a non-modal ACMaterialSelector on the canvas thread.
 * When the dialog closes with OK, the stored data is replaced by the chosen Surface and the
 * solution recomputes.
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
    /// AC_Material persitent param data interface
    /// </summary>
    public sealed class AC_MaterialPersistentParam : AC_AttributePersistentParam<AC_Material>
    {
        #region Constructor and Destructor

        public AC_MaterialPersistentParam()
            : base(
                Resources.Resources.AC_Material_TypeDescription_Surface,
                Resources.Resources.AC_Material_TypeDescription_Surface,
                Resources.Resources.AC_MaterialPersistentParam_AC_MaterialPersistentParam_Contains_a_collection_of_ARCHICAD_Surface_attributes_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Parameters)
        {
            // Starts with no input sources; the data comes from the selector or from the saved
            // document.
            RemoveAllSources();
        }
        #endregion

        #region GH_DocumentObject implementation

        protected override Bitmap Icon => Resources.Resources.Param_Surface;

        #endregion

        #region IGH_Component implementation

        /// <summary>
        /// Fixed GUID by which Grasshopper finds this parameter when loading saved documents.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{FEF146E5-2BEF-4285-AF32-7A880F703E92}");
        /// <summary>
        /// Material is the attribute type the base requests for the selector and uses to filter
        /// ARCHICAD change notifications.
        /// </summary>
        protected override AttributeType ParamAttributeType => AttributeType.Material;

        #endregion

        #region Event handlers

        private void OnSelectorClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACMaterialSelector)sender;

            // Each ShowSelector call attaches a new handler, so it is removed here to keep the
            // dialog from referencing this parameter after closing.
            selector.Closed -= OnSelectorClosed;

            // Only an OK result changes the data; any other result leaves the stored Surface as it
            // was.
            if (selector.DialogResult != DialogResult.OK)
            {
                return;
            }

            // Clearing before appending leaves exactly one Surface stored, the selected one.
            PersistentData.Clear();
            PersistentData.Append(new AC_Material(selector.Selected));

            // Expiring with recompute pushes the new Surface to downstream components.
            ExpireSolution(true);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Creates the HTML help for the 'AC_Material Parameter' component
        /// </summary>
        /// <returns></returns>
        protected override string HtmlHelp_Source()
        {
            var fmt = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_parameter,
                Description = Resources.Resources.AC_MaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Surface_attributes_
            };

            fmt.AddRemark(Resources.Resources.AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_references_a_Surface_loaded_into_the_Surface_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Normal,
                          GH_HtmlFormatterPalette.Negative);
            fmt.AddRemark(Resources.Resources.AC_MaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Surface_data_can_be_provided_by_the_ARCHICAD_Surface_Selector_node_, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Negative);
            fmt.AddRemark(Resources.Resources.AC_MaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Normal, GH_HtmlFormatterPalette.Negative);

            return fmt.HtmlFormat();
        }

        /// <summary>
        /// Creates and displays the Surface selector dialog
        /// </summary>
        protected override void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // The attribute manager's callback may not run on the canvas thread, and the dialog
            // must be created there. The call is posted to the canvas and this invocation returns
            // immediately.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(() =>
                {
                    ShowSelector(attributes);
                }));
                return;
            }

            // The first stored Surface is preselected, or none when the data is empty. Show
            // returns at once, so the result is read in OnSelectorClosed.
            var selector = new ACMaterialSelector(attributes, PersistentDataCount == 0 ? null : PersistentData.get_FirstItem(true).Value);
            selector.Closed += OnSelectorClosed;
            selector.Show();
        }
        #endregion
    }
}
