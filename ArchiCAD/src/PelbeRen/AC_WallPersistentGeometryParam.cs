/*
 * Registers a Grasshopper parameter that holds AC_Wall items, passing its name, nickname,
 * description, category and subcategory resource strings to the generic persistent-geometry base.
 * It supplies a fixed component GUID, the wall icon and an HTML help page built from resource
 * strings. Its ParamType is the ARCHICAD wall element type.
 */
using System;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

using PelbeRen.ArchiCADAttributes;
using GrassHopperConnection;

using Utility;
using Grasshopper.GUI.HTML;
using PelbeRen.Resources;
using Grasshopper.Kernel.Parameters;

namespace PelbeRen
{
	public sealed class AC_WallPersistentGeometryParam : AC_PersistentGeometryParam<AC_Wall>
    {
        public AC_WallPersistentGeometryParam()
			: base(Resources.Resources.AC_Wall_ToString_Wall, Resources.Resources.AC_Wall_ToString_Wall, Resources.Resources.AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Walls_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_WallPersistentGeometryParam_AC_WallPersistentGeometryParam_Parameters)
		{
		}

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper identifies the component type in saved documents by this GUID, so
				// changing it stops existing files from loading this parameter.
				return new Guid("{79CA1F0A-4A7D-410D-99E1-C52F8CEFFDDC}");
			}
		}

		protected override System.Drawing.Bitmap Icon
		{
			get
			{
				return Resources.Resources.WallParam;
			}
		}

		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
			{
				Title = Resources.Resources.AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_parameter,
				Description = Resources.Resources.AC_WallPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Wall_geometry_
			};
			// Two secondary remarks follow the title and description, and HtmlFormat renders the
			// assembled page.
			formatter.AddRemark(Resources.Resources.AC_WallPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Wall_data_can_either_be_produced_by_an_ARCHICAD_Wall_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Wall_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_, GH_HtmlFormatterPalette.Secondary, GH_HtmlFormatterPalette.Normal);
			formatter.AddRemark(Resources.Resources.AC_WallPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_, GH_HtmlFormatterPalette.Secondary, GH_HtmlFormatterPalette.Normal);
			return formatter.HtmlFormat();
		}
		public override API_ElemTypeID ParamType
		{
			get
			{
				return API_ElemTypeID.API_WallID;
			}
		}

	}
}
