/*
 * Defines the building material parameter that keeps its values as persistent data.
 * ParamAttributeType tells the shared base class that this parameter works with building
 * materials. ShowSelector opens a selector on the canvas thread and preselects the first stored
 * item. When the selector closes with OK, the stored data is replaced by the one material picked
 * and the solution is recomputed. A cancelled selector leaves the data untouched. The help text
 * and icon come from resources.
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

namespace PelbeRen.ArchiCADAttributes 
{
    public sealed class AC_BuildingMaterialPersistentParam : AC_AttributePersistentParam<AC_BuildingMaterial> 
    {
        public AC_BuildingMaterialPersistentParam() : base(
            Resources.Resources.AC_BuildingMaterial_TypeDescription_Building_Material,
            Resources.Resources.AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Material,
            Resources.Resources.AC_BuildingMaterialPersistentParam_AC_BuildingMaterialPersistentParam_Contains_a_collection_of_ARCHICAD_Building_Material_attributes_,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters
        ) 
        {
            // Starts with no incoming sources.
            this.RemoveAllSources();
        }

        protected override System.Drawing.Bitmap Icon 
        {
            get {
                return Resources.Resources.Param_BuildingMat;
            }
        }

        public override Guid ComponentGuid {
            // Grasshopper identifies this parameter type by this GUID in saved documents, so it
            // must stay fixed.
            get {
                return new Guid("{8A4058B5-F3C7-4E26-B563-B8C6CFFDB2D9}");
            }
        }

        protected override AttributeType ParamAttributeType {
            get {
                // Reports building material as this parameter's attribute kind to the shared base
                // class.
                return AttributeType.BuildingMaterial;
            }
        }

        void OnSelectorClosed(object sender, EventArgs eventArgs) {
            ACBuildingMaterialSelector selector = (ACBuildingMaterialSelector) sender;
            // Detaches itself before anything else, so the closed form does not keep calling back
            // into this parameter.
            selector.Closed -= OnSelectorClosed;
            if (selector.DialogResult != DialogResult.OK) {
                return;
            }
            // Clearing before appending means that after OK the data holds exactly one material,
            // whatever it held before.
            this.PersistentData.Clear();
            this.PersistentData.Append(new AC_BuildingMaterial(selector.Selected));
            // Expiring with true recomputes the solution, so downstream components receive the new
            // material.
            ExpireSolution(true);
        }

        protected override String HtmlHelp_Source() 
        {
            var mHtmlFormatter = new GH_HtmlFormatter(this) {
                Title = Resources.Resources.AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_parameter,
                Description = Resources.Resources.AC_BuildingMaterialPersistentParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Building_Material_attributes_
            };
            
            mHtmlFormatter.AddRemark(Resources.Resources.AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data_references_a_Building_Material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_BuildingMaterialPersistentParam_HtmlHelp_Source_ARCHICAD_Building_Material_data_can_be_provided_by_the_ARCHICAD_Building_Material_Selector_node_);
            mHtmlFormatter.AddRemark(Resources.Resources.AC_BuildingMaterialPersistentParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);

            return mHtmlFormatter.HtmlFormat();
        }

		protected override void ShowSelector (List<ElementAttributeManaged> attributes) {
			// When this is called off the canvas thread, the call is posted to it with BeginInvoke
			// and runs again there, so the form is created on the canvas thread.
			if (Instances.ActiveCanvas.InvokeRequired) {
				Instances.ActiveCanvas.BeginInvoke(new MethodInvoker(delegate {
					this.ShowSelector(attributes);
				}));
				return;
			}

			// With no persistent data there is nothing to preselect, so null is passed. Otherwise
			// the value of the first item is used, skipping nulls.
			var selector = new ACBuildingMaterialSelector(attributes, PersistentDataCount == 0 ? null : PersistentData.FirstItem(true).Value);
			selector.Closed += OnSelectorClosed;
			// Show is modeless; the result is handled in OnSelectorClosed.
			selector.Show();
		}
	}

}
