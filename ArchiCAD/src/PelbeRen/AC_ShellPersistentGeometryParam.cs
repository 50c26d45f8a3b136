/*
 * Declares the parameter that holds shells of any type behind IAC_Shell. It supplies the fixed
 * identifier, the icon, the help page and the element type API_ShellID. New items start as empty
 * AC_ShellGoo wrappers. After data is collected, each wrapper is swapped for the shell inside it,
 * so later components receive the shells rather than the wrapper.
 */
using System;
using System.Drawing;
using PelbeRen.Utility;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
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
	public sealed class AC_ShellPersistentGeometryParam: AC_PersistentGeometryParam<IAC_Shell>
	{
		public AC_ShellPersistentGeometryParam () : base (Resources.Resources.AC_ShellGoo_ToString_Shell, Resources.Resources.AC_ShellGoo_ToString_Shell, Resources.Resources.AC_ShellPersistentGeometryParam_AC_ShellPersistentGeometryParam_Contains_a_collection_of_ARCHICAD_Shell_elements_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
		{
		}

		public override Guid ComponentGuid {
			get {
				return new Guid ("{9923871E-54AB-4CF1-B0A2-E44C3F0EC850}");
			}
		}

		protected override Bitmap Icon {
			get {
				return Resources.Resources.ShellParam;
			}
		}

		protected override string HtmlHelp_Source ()
		{
			GH_HtmlFormatter format = new GH_HtmlFormatter (this) {
				Title = Resources.Resources.AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_parameter,
				Description = Resources.Resources.AC_ShellPersistentGeometryParam_HtmlHelp_Source_Represents_a_collection_of_ARCHICAD_Shell_geometry_
			};
			format.AddRemark (Resources.Resources.AC_ShellPersistentGeometryParam_HtmlHelp_Source_ARCHICAD_Shell_data_can_either_be_produced_by_an_ARCHICAD_Shell_component__or_they_can_be_referenced_objects_in_the_ARCHICAD_model__If_you_reference_an_existing_ARCHICAD_Shell_element__this_Grasshopper_Network_becomes_dependent_to_your_current_ARCHICAD_model_);
			format.AddRemark (Resources.Resources.AC_ShellPersistentGeometryParam_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
			return format.HtmlFormat ();
		}


		public override API_ElemTypeID ParamType {
			get {
				return API_ElemTypeID.API_ShellID;
			}
		}

		/// <summary>
		/// Supplies a concrete IAC_Shell, an empty wrapper that CastFrom can fill, since an
		/// interface has no instance of its own.
		/// </summary>
		protected override IAC_Shell InstantiateT ()
		{
			return new AC_ShellGoo ();
		}

		protected override void OnVolatileDataCollected ()
		{
			// Unwrapping runs after the base has collected the data, so it sees every item
			// gathered for this parameter.
			base.OnVolatileDataCollected ();

			// Unpack ShellGoo
			for (int i = 0; i < m_data.PathCount; i++) {
				// Null branches are skipped, and items that are not wrappers stay as they are. An
				// empty wrapper becomes a null item because its Shell is null.
				if (m_data.Branches[i] != null) {
					for (int j = 0; j < m_data.Branches[i].Count; j++) {
						AC_ShellGoo shellGoo = m_data.Branches[i][j] as AC_ShellGoo;
						if (shellGoo != null) {
							m_data.Branches[i][j] = shellGoo.Shell;
						}
					}
				}
			}
		}
	}
}
