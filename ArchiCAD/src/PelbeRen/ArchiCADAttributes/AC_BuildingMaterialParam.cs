/*
 * Defines the building material input parameter. It is an item access Grasshopper parameter that
 * starts with no sources and is drawn by AC_BuildingMatAttribute, through which the user picks a
 * material from the current ArchiCAD project. Its names, description, category, icon, help page
 * and missing value warning all come from resources. Attribute change notifications are passed to
 * the base class only when they concern building materials.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI.Canvas;
using PelbeRen.Resources;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Grasshopper parameter for building materials in ArchiCAD.
	/// </summary>
	public sealed class AC_BuildingMaterialParam : AC_AttributeParam< AC_BuildingMaterial >
	{
		public AC_BuildingMaterialParam() : base(
			Resources.Resources.AC_BuildingMaterial_TypeDescription_Building_Material,
			Resources.Resources.AC_BuildingMaterialParam_AC_BuildingMaterialParam_BuildMat,
			Resources.Resources.AC_BuildingMaterialParam_AC_BuildingMaterialParam_Represents_a_Building_Material_of_your_current_ARCHICAD_project_,
			Resources.Resources.AC_ARCHICAD, 
			Resources.Resources.AC_Input,
			GH_ParamAccess.item
		) {
			// Removes any sources in the constructor, so a new instance starts with no incoming
			// wires.
			RemoveAllSources();
			// Sets the warning text for building materials; the shared base class holds it.
			InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Building_Material;
		}

		protected override Bitmap Icon {
			get {
				return Resources.Resources.Input_Param_BMaterial;
			}
		}

		public override Guid ComponentGuid {
			// Grasshopper identifies this parameter type by this GUID in saved documents, so it
			// must stay fixed.
			get { return new Guid("{008B5669-82C0-4020-BC64-0CF6B02DC9FC}"); }
		}

		protected override void OnACAttributeChanged (object sender, AttributesChangedEventArgs args) {
			// Notifications about other attribute kinds, such as fill patterns, stop here.
			if (args.Type != AttributeType.BuildingMaterial) return;
			base.OnACAttributeChanged(sender, args);
		}

		protected override String HtmlHelp_Source() {
			var mHtmlFormatter = new GH_HtmlFormatter(this) {
				Title = Resources.Resources.AC_BuildingMaterialParam_HtmlHelp_Source_ARCHICAD_Building_Material_Selector,
				Description = Resources.Resources.AC_BuildingMaterialParam_HtmlHelp_Source_Building_Material_Selector_is_a_special_interface_object_that_provides_a_list_of_Building_Material_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Building_Materials_in_ARCHICAD_
			};
			mHtmlFormatter.AddRemark(Resources.Resources.AC_BuildingMaterialParam_HtmlHelp_Source_By_using_the_Building_Material_Selector_you_reference_a_material_loaded_into_the_Building_Material_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
			return mHtmlFormatter.HtmlFormat();
		}

		public override void CreateAttributes ()	{
			// Installs the custom widget in place of the default attributes; the widget handles
			// drawing and the selector click.
			m_attributes = new AC_BuildingMatAttribute(this);
		}
	}
}
