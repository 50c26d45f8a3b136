/*
 * Defines the fill pattern input parameter. It is an item access Grasshopper parameter that starts
 * with no sources and is drawn by AC_FillPatternAttribute, through which the user picks a pattern
 * from the current ArchiCAD project. Its names, description, category, icon, help page and missing
 * value warning all come from resources. Unlike the building material input, it does not override
 * OnACAttributeChanged, so change notifications reach the base class unfiltered.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI.Canvas;
using PelbeRen.Resources;
using System.Windows.Forms;
using Grasshopper;
using GrassHopperConnection;
using GH_IO.Serialization;
using Rhino.Geometry;
namespace PelbeRen.ArchiCADAttributes {
	public sealed class AC_FillPatternParam : AC_AttributeParam<AC_FillPattern> {

		public AC_FillPatternParam() : base(
			Resources.Resources.AC_FillPattern_TypeDescription_Fill_Pattern,
			Resources.Resources.AC_FillPatternParam_AC_FillPatternParam_FillPatt,
			Resources.Resources.AC_FillPatternParam_AC_FillPatternParam_Represents_a_Fill_Pattern_of_your_current_ARCHICAD_project_,
			Resources.Resources.AC_ARCHICAD,
			Resources.Resources.AC_Input,
			GH_ParamAccess.item
		) {
			// Removes any sources, so a new instance starts with no incoming wires.
			RemoveAllSources();
			// Sets the warning text for fill patterns; the shared base class holds it.
			InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Fill_Pattern;
		}

		protected override Bitmap Icon {
			get {
				return Resources.Resources.Input_Param_FillPattern;
			}
		}

		public override Guid ComponentGuid {
			// Grasshopper identifies this parameter type by this GUID in saved documents, so it
			// must stay fixed.
			get { return new Guid("{A1B46305-39D0-49AD-AD74-DB898B7EF710}"); }
		}

		protected override String HtmlHelp_Source() {
			var mHtmlFormatter = new GH_HtmlFormatter(this) {
				Title = Resources.Resources.AC_FillPatternParam_HtmlHelp_Source_ARCHICAD_Fill_Pattern_Selector,
				Description = Resources.Resources.AC_FillPatternParam_HtmlHelp_Source_Fill_Pattern_Selector_is_a_special_interface_object_that_provides_the_list_of_Fill_Pattern_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Fill_Patterns_is_ARCHICAD_
			};

			// The remark warns that the network comes to depend on the current ArchiCAD project.
			mHtmlFormatter.AddRemark(@Resources.Resources.AC_FillPatternParam_HtmlHelp_Source_By_using_the_Fill_Pattern_Selector_you_reference_a_pattern_loaded_into_the_Fill_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_);
			return mHtmlFormatter.HtmlFormat();
		}

		public override void CreateAttributes() {
			// Installs the custom widget, which draws the pattern swatch and opens the selector on
			// click.
			m_attributes = new AC_FillPatternAttribute(this);
		}

	}
}
