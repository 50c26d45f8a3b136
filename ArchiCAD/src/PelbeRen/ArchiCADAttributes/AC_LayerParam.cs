/*
 * Grasshopper parameter that holds one ARCHICAD layer, chosen through its custom attributes rather
 * than through wires. It removes any sources on creation and installs AC_LayerAttribute for
 * drawing and clicks. When collecting data, it adds warnings if the chosen layer is hidden or
 * locked in ARCHICAD.
 */
using System;
using System.Drawing;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PelbeRen.Resources;

namespace PelbeRen.ArchiCADAttributes
{
    public sealed class AC_LayerParam : AC_AttributeParam<AC_Layer>
    {
        public AC_LayerParam() : 
            base(Resources.Resources.AC_Layer_TypeDescription_Layer, Resources.Resources.AC_Layer_TypeDescription_Layer, Resources.Resources.AC_LayerParam_AC_LayerParam_Represents_a_Layer_of_your_current_ARCHICAD_project_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
        {
            // Together with the missing input grip, this leaves the picker as the only way to set
            // the value.
            RemoveAllSources();
            InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Layer;
        }

        protected override Bitmap Icon
        {
            get
            {
                return Resources.Resources.Input_Param_Layer;
            }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies this object type in saved files by this GUID, so it must not
            // change.
            get { return new Guid("{C5D83526-A7F8-4E6D-AA59-5A11EFF99A16}"); }
        }

        protected override string HtmlHelp_Source()
        {
            var help = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_LayerParam_HtmlHelp_Source_ARCHICAD_Layer_Selector,
                Description = Resources.Resources.AC_LayerParam_HtmlHelp_Source_Layer_Selector_is_a_special_interface_object_that_provides_a_list_of_Layers_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Layers_in_ARCHICAD_,
            };
            help.AddRemark(Resources.Resources.AC_LayerParam_HtmlHelp_Source_By_using_the_Layer_Selector_you_reference_a_Layer_loaded_into_the_Favorite_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
            return help.HtmlFormat();
        }

        public override void CreateAttributes()
        {
            // Replaces the default attributes with the layer selector's drawing and click
            // handling.
            m_attributes = new AC_LayerAttribute(this);
        }

        protected override void CollectVolatileData_Custom()
        {
            // The base collection runs first; the checks below only add messages and leave the
            // data unchanged.
            base.CollectVolatileData_Custom();

            if (ACAttribute == null) return;
            // Hidden and locked are checked separately, so a layer in both states gives two
            // warnings.
            if (ACAttribute.Value.IsHidden)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
                    Resources.Resources.AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
            }
            if (ACAttribute.Value.IsLocked)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
                    Resources.Resources.AC_LayerParam_CollectVolatileData_Custom_Selected_Layer_is_currently_locked_in_ARCHICAD_);
            }
        }
    }
}
