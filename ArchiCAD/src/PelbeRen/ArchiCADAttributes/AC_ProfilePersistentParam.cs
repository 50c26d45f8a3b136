/*
 * Declares the Grasshopper parameter that keeps ARCHICAD profile attributes as persistent data.
 * ParamAttributeType tells the base class which attribute type this parameter deals with.
 * ShowSelector receives an attribute list, moves to the canvas thread and opens ACProfileSelector,
 * preselecting the first stored profile. On OK, OnSelectorClosed replaces all stored data with the
 * single chosen profile and recomputes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PelbeRen.Resources;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes 
{
    public sealed class AC_ProfilePersistentParam : AC_AttributePersistentParam<AC_Profile>
    {
        public AC_ProfilePersistentParam()
            : base(Resources.Resources.AC_Profile_TypeDescription_Profile,
                   Resources.Resources.AC_Profile_TypeDescription_Profile,
                   Resources.Resources.AC_ProfilePersistentParam_AC_ProfilePersistentParam_Contains_a_collection_of_ARCHICAD_Profile_attributes_,
                   Resources.Resources.AC_ARCHICAD,
                   Resources.Resources.AC_Parameters)
        {
            // Starts with no wired sources.
            RemoveAllSources();
        }

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Profile4;

        /// <summary>
        /// Grasshopper identifies saved instances by this id, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{8A891FBF-FC7F-4A64-AB28-721A5B8B48C6}");

        protected override AttributeType ParamAttributeType => AttributeType.Profile;

        private void OnSelectorClosed(object sender, EventArgs eventArgs)
        {
            var selector = (ACProfileSelector) sender;
            // Detaches so the handler fires once per opened selector.
            selector.Closed -= OnSelectorClosed;

            // Cancel leaves persistent data unchanged and triggers no recompute.
            if (selector.DialogResult != DialogResult.OK)
                return;

            // Clearing first means the result is exactly one profile, however many were stored
            // before.
            PersistentData.Clear();
            PersistentData.Append(new AC_Profile(selector.Selected));
            ExpireSolution(true);
        }

        protected override string HtmlHelp_Source()
                {
                    var html = new GH_HtmlFormatter(this)
                               {
                                   Title = Resources.Resources.
                    AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_parameter,
                    Description = Resources.Resources.
                    AC_ProfilePersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Profile_attributes_
                               };
                    html.AddRemark(Resources.Resources.
                    AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_references_a_Profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
                                   GH_HtmlFormatterPalette.Neutral,
                                   GH_HtmlFormatterPalette.Warn);
                    html.AddRemark(Resources.Resources.
                    AC_ProfilePersistentParam_HtmlHelp_Source_ARCHICAD_Profile_data_can_be_provided_by_the_ARCHICAD_Profile_Selector_node_,
                                   GH_HtmlFormatterPalette.Neutral,
                                   GH_HtmlFormatterPalette.Warn);
                    html.AddRemark(Resources.Resources.
                    AC_ProfilePersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_,
                                   GH_HtmlFormatterPalette.Neutral,
                                   GH_HtmlFormatterPalette.Warn);

                    return html.HtmlFormat();
                }

        protected override void ShowSelector(List<ElementAttributeManaged> attributes)
        {
            // The list may be delivered off the UI thread, so the call re-posts itself to the
            // canvas.
            if (Instances.ActiveCanvas.InvokeRequired)
            {
                Instances.ActiveCanvas.BeginInvoke(
                    (MethodInvoker)(() => ShowSelector(attributes)));
            }
            else
            {
                // With no persistent data the selector opens with nothing preselected. Otherwise
                // the first stored profile is passed.
                var selector = new 
                       ACProfileSelector(attributes, 
                       (PersistentDataCount == 0) ? null : PersistentData.get_FirstItem(true).Value);
                selector.Closed += OnSelectorClosed;
                selector.Show();
            }
        }
    }
}
