/*
 * Declares the parameter type that holds object goo, on top of the generic persistent geometry
 * parameter. It supplies the fixed identifier, the icon, the help page and the element type
 * API_ObjectID. Storing, casting and referencing data are left to the base. AC_ObjectComponent
 * uses it as its only output.
 */
using System;
using System.Drawing;
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel.Data;
using PelbeRen.Resources;
using Grasshopper.Kernel.Attributes;

using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.DocObjects;

using GrassHopperConnection;



namespace PelbeRen
{
	public sealed class AC_ObjectPersistentGeometryParam: AC_PersistentGeometryParam<AC_Object>
	{
		public AC_ObjectPersistentGeometryParam () : base (Resources.Resources.AC_Object_ToString_Object, Resources.Resources.AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Obj, Resources.Resources.AC_ObjectPersistentGeometryParam_AC_ObjectPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Objects_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{
		}

		/// <summary>
		/// Grasshopper identifies the parameter type by this Guid in saved documents, so changing
		/// it stops existing definitions from finding this parameter.
		/// </summary>
		public override Guid ComponentGuid {
			get {
				return new Guid ("{90FA841A-27E7-437C-B6FE-DFD0A0C06D0C}");
			}
		}

		protected override Bitmap Icon {
			get {
				return Resources.Resources.ACObjectParam;
			}
		}

		/// <summary>
		/// The help page is built only from this formatter; unlike in AC_Component, the base help
		/// text is not prepended.
		/// </summary>
		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter format = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_parameter,
				Description = Resources.Resources.AC_ObjectPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Object_geometry_
			};
			format.AddRemark (Resources.Resources.AC_ObjectPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Object_data_can_either_be_produced_by_an_ARCHICAD_Object_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Object_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_);
			format.AddRemark (Resources.Resources.AC_ObjectPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
			return format.HtmlFormat ();
		}


		/// <summary>
		/// Tells the generic base which element type this parameter stands for: objects.
		/// </summary>
		public override API_ElemTypeID ParamType {
			get {
				return API_ElemTypeID.API_ObjectID;
			}
		}
	}
}
