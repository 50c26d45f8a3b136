using System;
using Grasshopper.Kernel;
using GrassHopperConnection;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using PelbeRen.Resources;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Represents a line type parameter.
	/// </summary>
	public sealed class AC_LineTypeParam : AC_AttributeParam<AC_LineType>
	{
		/// <summary>
		/// Constructor of AC_LineTypeParam.
		/// </summary>
		public AC_LineTypeParam() : base(Resources.Resources.AC_LineTypeParam_AC_LineTypeParam_Line_Type, Resources.Resources.AC_LineTypeParam_AC_LineTypeParam_LineTp, Resources.Resources.AC_LineTypeParam_AC_LineTypeParam_Represents_a_Line_Type_attribute_of_your_current_ARCHICAD_project_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// remove all sources from the list
			RemoveAllSources();
			// Message the base shows when the referenced line type cannot be resolved.
			InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Line_Type;
		}

		/// <summary>
		/// Icon of AC_LineTypeParam.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => Resources.Resources.Input_Param_LineType;

		/// <summary>
		/// Guid of AC_LineTypeParam.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{C8965A8F-9230-4BEC-A043-88BBCB5CADC2}");

		/// <summary>
		/// Methods inherited from <see cref="AC_AttributeParam{t}"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void OnACAttributeChanged(object sender, AttributesChangedEventArgs args)
		{
			// if the sender is not a line type then get out of the function
			if (args.Type != AttributeType.LinetypeAttribute)
			{
				// Pen and other attribute changes are ignored by this parameter.
				return;
			}
			// if the incoming line type is valid and equal to the stored value (which is also valid)
			if (ACAttribute != null && ACAttribute.Attribute.Type == args.Type)
			{
				// raise the event to the base
				// we need to transform the event arguments to be able to capture changes in the name of the line type attribute
				base.OnACAttributeChanged(sender, new AttributesChangedEventArgs(args.Type, ACAttribute.Attribute.Index));
			}
		}

		/// <summary>
		/// Check documentation of <see cref="IGH_InstanceDescription"/>.
		/// </summary>
		/// <returns></returns>
		protected override string HtmlHelp_Source()
		{
			// get the description object of this instance
			var hs = new GH_HtmlFormatter(this) { Title = Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_ARCHICAD_Line_Type_Selector, Description = Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_Line_Type_Selector_is_a_special_interface_object_that_provides_a_list_of_Line_Type_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Line_Types_is_ARCHICAD_ };
			// add a remark section
			hs.AddRemark(Resources.Resources.AC_LineTypeParam_HtmlHelp_Source_By_using_the_Line_Type_Selector_you_reference_a_pattern_loaded_into_the_Line_Types_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// return the complete html formatted version
			return hs.HtmlFormat();
		}

		/// <summary>
		/// Instantiates m_attributes Grasshopper field.
		/// </summary>
		public override void CreateAttributes()
		{
			// Uses the custom capsule, which shows the line type name and opens the selector.
			m_attributes = new AC_LineTypeAttribute(this);
		}
	}
}
