/*
 * Declares the Grasshopper parameter that holds ARCHICAD fill goo (AC_Hatch) and uses the fill
 * icon and resource strings. Its fixed GUID identifies the parameter in saved definitions, and
 * ParamType ties it to the ARCHICAD hatch element type for the shared base class.
 */
using System;
using System.Drawing;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using PelbeRen.Resources;
using GH_IO.Serialization;

namespace PelbeRen
{
	public sealed class AC_HatchPersistentGeometryParam : AC_PersistentGeometryParam<AC_Hatch>
	{
		public AC_HatchPersistentGeometryParam()
			: base(Resources.Resources.AC_Hatch_ToString_Fill,
				Resources.Resources.AC_Hatch_ToString_Fill,
				Resources.Resources.AC_HatchPersistentGeometryParam_AC_HatchPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Fills__2D_hatchings_,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Parameters)
		{
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{20BD3401-B4BA-41CC-9152-EEE9E609B6A7}"); }
		}

		protected override Bitmap Icon
		{
			get { return Resources.Resources.FillParam; }
		}

		protected override string HtmlHelp_Source()
		{
			// Builds the help page from resource strings: a title, a description, and two remarks
			// in the same color scheme, one about referenced model elements and one about failed
			// casts.
			var tmpFormatter = new GH_HtmlFormatter(this) {
				Title =
					Resources.Resources.AC_HatchPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Fill_parameter,
				Description =
					Resources.Resources.AC_HatchPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Fill_geometry_
			};
			tmpFormatter.AddRemark(

				Resources.Resources.AC_HatchPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Fill_data_can_either_be_produced_by_an_ARCHICAD_Fill_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Fill_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_,
				GH_HtmlFormatterPalette.AliceBlue, GH_HtmlFormatterPalette.CornflowerBlue);
			tmpFormatter.AddRemark(
				Resources.Resources.AC_HatchPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_,
				GH_HtmlFormatterPalette.AliceBlue, GH_HtmlFormatterPalette.CornflowerBlue);
			return tmpFormatter.HtmlFormat();
		}


		/// <summary>
		/// Reports the hatch element type so that the generic persistent parameter can work with
		/// hatch elements.
		/// </summary>
		public override API_ElemTypeID ParamType
		{
			get { return API_ElemTypeID.API_HatchID; }
		}
	}
}
