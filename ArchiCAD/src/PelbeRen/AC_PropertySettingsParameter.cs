using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GrassHopperConnection;

using GH_IO.Types;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.HTML;

// $codepro.audit.disable com.instantiations.assignment.variable.mutable.field, exceptionThrowAssignment, tooManyMethods
namespace PelbeRen
{
	/// <summary>
	/// A Grasshopper parameter type which contains ARCHICAD property settings.
	/// </summary>
	public sealed class PropertySettingsParamType : GH_Goo<PropertySettingsManaged>
	{
		#region Constructors

		/// <summary>
		/// Default constructor, no data nor preview mesh
		/// </summary>
		public PropertySettingsParamType()
		{
			// With a null value, Write passes null to the serializer and ToString still returns
			// the type name, because neither checks the value.
			Value = null;
		}

		/// <summary>
		/// Element constructor
		/// </summary>
		/// <param name="elem">The handle to an ARCHICAD PropertySettings</param>
		public PropertySettingsParamType(PropertySettingsManaged elem)
		{
			Value = elem;
		}

		/// <summary>
		/// Custom copy constructor
		/// </summary>
		/// <param name="source"></param>
		public PropertySettingsParamType(PropertySettingsParamType source) => Value = source.Value;

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Pass a non-owning value copy to Grasshopper.
		/// </summary>
		public override IGH_Goo Duplicate()
		{
			// The copy shares the same property settings object, so a change made through one
			// wrapper is seen through the other.
			return new PropertySettingsParamType(Value);
		}

		/// <summary>
		/// String name of this kind of parameter
		/// </summary>
		public override string ToString()
		{
			return Resources.Resources.AC_PropertySettingsParamType_Name;
		}

		/// <summary>
		/// Description shown in help bar
		/// </summary>
		public override string TypeDescription => Resources.Resources.AC_PropertySettingsParamType_Description;

		/// <summary>
		/// Name shown in help bar
		/// </summary>
		public override string TypeName => Resources.Resources.AC_PropertySettingsParamType_Name; 
		
		/// <summary>
		/// Converts from another Grasshopper object to this one.
		/// </summary>
		public override bool CastFrom(object source)
		{
			// Always returning false means this type cannot be built from other data, so only
			// producers of this type can feed the parameter.
			return false;
		}

		/// <summary>
		/// Indicates if this object contains valid data.
		/// </summary>
		// $codepro.audit.disable unnecessaryOverride
		public override bool IsValid => true;

		/// <summary>
		/// Saves goo to an archive.
		/// </summary>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// The chunk name must match the one used in Read; changing either one breaks loading
			// of definitions saved earlier.
			Utility.IO.Write(writer.CreateChunk("AC_PropertySettings_Param"), Value);

			return base.Write(writer);
		}

		/// <summary>
		/// Reconstructs goo from an archive.
		/// </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// FindChunk looks up the same chunk name that Write created; the settings are
				// replaced as a whole, not merged into the existing value.
				Value = Utility.IO.Read<PropertySettingsManaged>(reader.FindChunk("AC_PropertySettings_Param"));
			}
			catch (Exception e)
			{
				throw e; 
			}

			return base.Read(reader);
		}
		#endregion Methods
	}

	/// <summary>
	///  Grasshopper parameter to represent ARCHICAD PropertySettings.
	/// </summary>
	public sealed class PropertySettingsParameter : GH_PersistentParam<PropertySettingsParamType>
	{
		private bool m_hidden = true;

		#region Constructors

        public PropertySettingsParameter() : base(Resources.Resources.PointParamType_ToString_Point, Resources.Resources.PointParameter_PointParameter_Pt, Resources.Resources.PointParameter_PointParameter_Contains_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Parameters)
        {
        }

        #endregion Constructors

		#region Properties

		/// <summary>
		/// Gets the exposure of this parameter, if it should be hidden by default or not.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		/// <summary>
		/// Gets the unique ID for this parameter class.
		/// </summary>
		// $codepro.audit.disable unnecessaryDeclaration
		public override Guid ComponentGuid => new Guid("{82B61E9B-D5B3-4395-B2B1-1FB7E4534C4F}");

		/// <summary>
		/// Represents a 16x16 pixel icon for visualization purposes.
		/// </summary>
		protected override System.Drawing.Bitmap Icon => Resources.Resources.Param_Settings_Property;

		#endregion Properties

		#region Methods

		/// <summary>
		/// Returns the HTML help for this type of parameter
		/// </summary>
		protected override string HtmlHelp_Source()
		{
			GH_HtmlFormatter html = new GH_HtmlFormatter(this);
			html.Title = Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter;
			html.Description = Resources.Resources.PointParameter_HtmlHelp_Source_Represents_a_collection_of_three_dimensional_ARCHICAD_point_coordinates_;
			html.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_ARCHICAD_Point_parameter_stores_3D_coordinate_data__It_is_compatible_with_data_stored_in_Grasshopper_s_Point_parameter_type__This_means_you_can_feed_ARCHICAD_Point_data_into_components_that_accept_Grasshopper_Point_geometry_);
			html.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_);
			html.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_When_referencing_a_point_of_a_2D_Viewpoint_of_ARCHICAD__Floor_plan__Section__Eelvation__Interior_Elevation__Detail__etc______you_only_define_the_X_and_Y_coordinates__The_Z_coordinate_will_be_zero__so_the_resulting_point_will_be_in_the_xy_plane_in_Grasshopper_);
			html.AddRemark(Resources.Resources.PointParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_);
			return html.HtmlFormat();
		}

		public bool Hidden
		{
			get => m_hidden;
			set => m_hidden = value;
		}

		// $codepro.audit.disable switchStatementDoesNotContainDefault
		public void RecomputeSolution()
		{
			// Expiring the solution is posted to the canvas thread with BeginInvoke and returns at
			// once, so it may be called from another thread and the recompute runs later.
			Instances.ActiveCanvas.BeginInvoke(new Action(delegate {
				RecomputeSolution(true);
			}));

		}

		/// <summary>
		/// Reads additional info from the archive.
		/// </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			return base.Read(reader);
		}

		/// <summary>
		/// Stores additional info into the archive.
		/// </summary>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			return base.Write(writer);
		}

		/// <summary>
		/// Prompting for ARCHICAD PropertySettings is not supported.
		/// </summary>
		/// <param name="values">List needs to be clear.</param>
		/// <returns>Value of type GH_GetterResult indicating the valid data.</returns>
		protected override GH_GetterResult Prompt_Plural(ref List<PropertySettingsParamType> values)
		{
			// Cancel tells Grasshopper that no values were picked, so setting persistent data
			// through the prompt does nothing.
			return GH_GetterResult.cancel;
		}

		/// <summary>
		/// Prompting for ARCHICAD PropertySettings is not supported.
		/// </summary>
		/// <param name="value">New variable for value.</param>
		/// <returns>Value of type GH_GetterResult indicating the valid data.</returns>
		protected override GH_GetterResult Prompt_Singular(ref PropertySettingsParamType value)
		{
			return GH_GetterResult.cancel;
		}
		#endregion Methods

		#region Helpers 

		/// <summary>
		/// Passing true both expires this parameter and asks for a new solution run.
		/// </summary>
		private void RecomputeSolution(bool recompute) => ExpireSolution(recompute);
		#endregion Helpers 
	}
}
