using System;
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GrassHopperConnection;
using PelbeRen.Resources;
using GH_IO.Serialization;

namespace PelbeRen.ArchiCADAttributes
{
	/// <summary>
	/// Represents a pen parameter.
	/// </summary>
	public sealed class AC_PenParam : AC_AttributeParam<AC_Pen>
	{
		/// <summary>
		/// Constructor of AC_PenParam.
		/// </summary>
		public AC_PenParam() : base(Resources.Resources.AC_Pen_TypeDescription_Pen, Resources.Resources.AC_Pen_TypeDescription_Pen, Resources.Resources.AC_PenParam_AC_PenParam_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input, GH_ParamAccess.item)
		{
			// remove all sources from the list
			RemoveAllSources();
			// The warning text is what the base class reports when the stored pen cannot be
			// resolved in the project.
			InvalidErrorMessage = Resources.Resources.Missing_Attribute_Param_Warning_Pen;
		}

		/// <summary>
		/// Icon of AC_PenParam.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => Resources.Resources.Input_Param_Pen;

		/// <summary>
		/// Component guid.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{3ACCC4D6-DBE5-451C-A8AD-BA5ED68FE815}");

		/// <summary>
		/// Methods inherited from <see cref="AC_AttributeParam{t}"/>.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void OnACAttributeChanged(object sender, AttributesChangedEventArgs args)
		{
			// if the sender is not a pen get out of the function
			if (args.Type != AttributeType.PenAttribute)
			{
				// Changes to other attribute kinds, such as line types, must not expire this
				// parameter.
				return;
			}
			// if the incoming pen is valid and equal to the stored one (which is also valid)
			if (ACAttribute != null && ACAttribute.Attribute.Type == args.Type)
			{
				// raise the event to the base
				// we need to transform the event arguments to be able to capture changes in the name of the pen attribute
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
			var hs = new GH_HtmlFormatter(this) { Title = Resources.Resources.AC_PenParam_HtmlHelp_Source_ARCHICAD_Pen_Selector, Description = Resources.Resources.AC_PenParam_HtmlHelp_Source_Pen_Selector_is_a_special_interface_object_that_provides_a_list_of_Pen_attributes_available_in_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_set_of_available_Pens_is_ARCHICAD_ };
			// add a remark section
			hs.AddRemark(Resources.Resources.AC_PenParam_HtmlHelp_Source_By_using_the_Pen_Selector_you_reference_a_pen_loaded_into_the_Pen_attribute_collection_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_project_, GH_HtmlFormatterPalette.Rainbow, GH_HtmlFormatterPalette.Heights);
			// return the complete html formatted version
			return hs.HtmlFormat();
		}

		/// <summary>
		/// Instantiates m_attributes Grasshopper field.
		/// </summary>
		public override void CreateAttributes()
		{
			// Replaces the default parameter attributes with the custom pen capsule that opens the
			// selector on click.
			m_attributes = new AC_PenAttribute(this);
		}
	}
}
