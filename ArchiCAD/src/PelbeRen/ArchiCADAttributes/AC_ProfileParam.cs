/*
 * Declares the Grasshopper input parameter for picking one profile from the current ARCHICAD
 * project. It holds a single item, starts with no sources, passes only Profile change
 * notifications to the base handler, and installs AC_ProfileAttribute so the canvas shows the
 * clickable selector.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes 
{
    public sealed class AC_ProfileParam : AC_AttributeParam<AC_Profile>
    {
        public AC_ProfileParam()
            : base(Resources.Resources.AC_Profile_TypeDescription_Profile,
                   Resources.Resources.AC_Profile_TypeDescription_Profile,
                   Resources.Resources.AC_ProfileParam_AC_ProfileParam_Represents_a_Profile_of_your_current_ARCHICAD_project_,
                   Resources.Resources.AC_ARCHICAD,
                   Resources.Resources.AC_Input,
                   GH_ParamAccess.item)
        {
            // Starts with no wired sources.
            RemoveAllSources();

            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Profile;
        }

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Input_Param_Profile;

        /// <summary>
        /// Grasshopper matches saved instances of this object by this id, so changing it stops
        /// existing documents from finding it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{A282EE1E-1CFA-4134-9C32-88E724B7DC6F}");

        /// <summary>
        /// Change events for other attribute types stop here. Only Profile changes reach the base
        /// handler.
        /// </summary>
        protected override void OnACAttributeChanged(object sender, AttributesChangedEventArgs args)
        {
            if (args.Type != AttributeType.Profile)
                return;

            base.OnACAttributeChanged(sender, args);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources
                    .AC_ProfileParam_HtmlHelp_Source_ARCHICAD_Profile_Selector,
                Description = Resources.Resources
                    .AC_ProfileParam_HtmlHelp_Source_Profile_Selector_is_a_special_interface_object_that_provides_a_list_of_Profile_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Profiles_in_ARCHICAD_
            };
            // The dependency on the current project is shown as a warning remark in the help page.
            html.AddRemark(Resources.Resources
                    .AC_ProfileParam_HtmlHelp_Source_By_using_the_Profile_Selector_you_reference_a_profile_loaded_into_the_Profile_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_,
                           GH_HtmlFormatterPalette.Neutral,
                           GH_HtmlFormatterPalette.Warn);
            return html.HtmlFormat();

        }

        /// <summary>
        /// Replaces the default attributes, so the canvas object becomes the selector drawn by
        /// AC_ProfileAttribute.
        /// </summary>
        public override void CreateAttributes()
        {
            m_attributes = new AC_ProfileAttribute(this);
        }
    }
}
