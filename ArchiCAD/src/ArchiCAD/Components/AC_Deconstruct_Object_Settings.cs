/*
 * Splits one object settings value into eight outputs: library part name, angle, layer, home
 * story, ID, structural function, position category and renovation status. On each solve the
 * single input is read and its fields are written to the outputs by index, in the order
 * RegisterOutputParams adds them. The angle output reads its own degree setting at solve time, so
 * the emitted value follows whatever that parameter is set to. A missing or invalid input leaves
 * the outputs empty, and exceptions become error messages. Save and load add a version tag under a
 * component-specific key around the base state.
 */
#region Using Directives

using System.Drawing;
using System;
using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using Grasshopper.Kernel;
using GH_IO.Types;
using GH_IO.Serialization;
using ArchiCAD.PersistentParameters;
using Grasshopper.Kernel.Parameters;

using AC_Utility = ArchiCAD.AC_Utility;
#endregion

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	#region Class

	public class AC_Deconstruct_Object_Settings : AC_Deconstruct_SettingsComponent
	{
		#region Serialization Version

		/// <summary>
		/// Version tag that Write records under this component's key; the constructor sets it to
		/// 1.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Icon

		protected override Bitmap Icon => ImageResources.Settings_Object_extract;

		#endregion

		#region GUID

		/// <summary>
		/// Grasshopper uses this GUID to match saved definitions to the class, so it must not
		/// change.
		/// </summary>
		public override Guid ComponentGuid => new Guid ("{8BBE4F8C-7C9B-4C76-9C9D-681C4DC3344F}");

		#endregion

		#region Constructor

		public AC_Deconstruct_Object_Settings () : base (Resources.AC_Decons_Object_Settings_Comp_Name, Resources.AC_Decons_Object_Settings_Comp_NickName, Resources.AC_Decons_Object_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		#endregion

		#region Protected Methods

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			// Single input, index 0, read by SolveInstance as Settings<Model.Settings.Object>.
			pManager.AddParameter (new PersistentParameters.Settings.Object {
				Name = Resources.AC_Object_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_Object_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_Decons_Object_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Output order 0 to 7 fixes the indices used in SolveInstance. Output 1 must remain the
		/// Param_Number, because SolveInstance casts Params.Output[1] to that type.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new Param_String {
				Name = Resources.AC_GDL_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_GDL_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_Decons_GDL_Settings_Comp_OParam1_Description
			});

			// Registered as an angle parameter in degrees. SolveInstance checks UseDegrees on
			// every solve, so turning it off changes what is emitted, with no code change.
			pManager.AddParameter (new Param_Number {
				Name = Resources.AC_Object_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_Object_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_Object_Settings_Comp_IParam1_Description,
				AngleParameter = true,
				UseDegrees = true
			});

			pManager.AddParameter (new Layer {
				Name = Resources.AC_Object_Settings_Comp_IParam2_Name,
				NickName = Resources.AC_Object_Settings_Comp_IParam2_NickName,
				Description = Resources.AC_Decons_Object_Settings_Comp_IParam2_Description
			});

			pManager.AddParameter (new Story {
				Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.AC_Elem_Settings_Comp_StoryItem_Object_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_Object_Settings_Comp_ID_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.AC_Object_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.AC_Object_Settings_Comp_Position_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Object_Settings_Comp_RenovationStatus_Description
			});
		}

		#endregion

		#region Instance Operations

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
				Settings<Model.Settings.Object> settings = null;
				// Returns with every output unset if the input can't be read or is not valid.
				if (!dataAccess.GetData (0, ref settings) || !settings.IsValid) return;

				// When the settings carry no library part, output 0 receives null instead of
				// throwing on the Name access.
				dataAccess.SetData (0, settings.Value.LibPart != null ? settings.Value.LibPart.Name : null);

				// If the output parameter's UseDegrees is on, the stored angle is passed through
				// AC_Utility.Math.ToDegrees. Otherwise it is output unchanged. The cast fails if
				// output 1 is ever anything other than a Param_Number.
				dataAccess.SetData (1, ((Param_Number) Params.Output[1]).UseDegrees ? AC_Utility.Math.ToDegrees (settings.Value.Angle) : settings.Value.Angle);

				dataAccess.SetData (2, settings.Value.Layer);

				dataAccess.SetData (3, settings.Value.HomeStory);

				dataAccess.SetData (4, settings.Value.Id);

				dataAccess.SetData (5, settings.Value.StructuralFunction);

				dataAccess.SetData (6, settings.Value.PositionCategory);

				dataAccess.SetData (7, settings.Value.RenovationStatus);
			} catch (Exception ex) {
				// Any exception, including a failed cast above, is reported as an error on the
				// component. Outputs set before the throw keep their values.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
			}
		}

		#endregion

		#region I/O

		public override bool Read (GH_IReader reader)
		{
			// Reads this component's version key, which must match Write. A NullReferenceException
			// during the lookup is tolerated.
			try { reader.GetVersion ("AC_ObjectSettingsDeconstructComponent"); } catch (NullReferenceException) { return base.Read (reader); }
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// Writes the version under the same key that Read fetches, ahead of the base state.
			writer.SetVersion ("AC_ObjectSettingsDeconstructComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}

	#endregion
}
