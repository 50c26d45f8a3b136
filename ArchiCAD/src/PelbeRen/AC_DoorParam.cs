/*
 * Grasshopper parameter that holds AC_Door values, which either come from the door component or
 * are referenced from the ArchiCAD model. It supplies a fixed component GUID, an icon and HTML
 * help built from resource strings. It reports API_DoorID as its ArchiCAD element type.
 */
using System;
using Grasshopper.Kernel;
using GrassHopperConnection;
using System.Drawing;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;

namespace PelbeRen
{

	/// <summary>
	/// Represents an GH_PersistentParam interface for AC_Door.
	/// </summary>
	public sealed class AC_DoorParam	: AC_PersistentGeometryParam <AC_Door>
	{

		#region Constructors

		public AC_DoorParam ()
			:	base (Resources.Resources.AC_Door_ToString_Door, Resources.Resources.AC_Door_ToString_Door, Resources.Resources.AC_DoorParam_AC_DoorParam_Contains_a_collection_of_ARCHICAD_Doors_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{
		}

		#endregion

		/// <summary>
		/// Grasshopper identifies the parameter by this GUID in saved documents, so it must stay
		/// fixed.
		/// </summary>
		public override Guid ComponentGuid {
			get { return new Guid ("{6ADA1712-3234-4275-BC0E-4E74309FE78C}"); }
		}


		protected override Bitmap Icon {
			get { return Resources.Resources.DoorParam; }
		}


	    protected override string HtmlHelp_Source ()
	    {
	        // The help page is assembled from a title, a description and two remarks, all taken
	        // from resource strings.
	        GH_HtmlFormatter formatter = new GH_HtmlFormatter (this) {
                Title = Resources.Resources.AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_parameter,
                Description = Resources.Resources.AC_DoorParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Door_geometry_
	        };

            formatter.AddRemark(Resources.Resources.AC_DoorParam_HtmlHelp_Source_ARCHICAD_Door_data_can_either_be_produced_by_an_ARCHICAD_Door_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Door_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_);
	        formatter.AddRemark(Resources.Resources.AC_DoorParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);

            return formatter.HtmlFormat();
	    }

	    
	    /// <summary>
	    /// Tells the persistent-parameter base which ArchiCAD element type this parameter stands
	    /// for.
	    /// </summary>
	    public override API_ElemTypeID ParamType {
			get {
				return API_ElemTypeID.API_DoorID;
			}
		}
	}
}
