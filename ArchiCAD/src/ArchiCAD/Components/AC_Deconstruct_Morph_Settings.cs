/*
 * Splits one morph settings value into seven separate outputs: building material, layer, home
 * story, ID, structural function, position category and renovation status. The single input is
 * read on each solve, and the fields are copied out at indices that must follow the registration
 * order in RegisterOutputParams. A missing or invalid input produces no output, and any exception
 * turns into an error message. Write stores a version tag under its own key before the base data,
 * and Read fetches that key before calling the base.
 */
#region Using Directives

using System.Drawing;
using System;

using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Types;
using GH_IO.Serialization;

#endregion

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	#region Class

	public sealed class AC_Deconstruct_Morph_Settings : AC_Deconstruct_SettingsComponent
	{
		#region Serialization Version

		/// <summary>
		/// Serialization version that Write stores under this component's key; it is fixed at 1.0.0
		/// in the constructor.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Icon

		protected override Bitmap Icon => ImageResources.Settings_Morph_extract;

		#endregion

		#region GUID

		/// <summary>
		/// Saved definitions refer to this component by its GUID, so the value must stay stable for
		/// existing files to load it.
		/// </summary>
		public override Guid ComponentGuid => new Guid ("{8BEBAE57-8746-4716-A8D1-69FF874DE370}");

		#endregion

		#region Constructor

		public AC_Deconstruct_Morph_Settings () : base (Resources.AC_Decons_Morph_Settings_Comp_Name, Resources.AC_Decons_Morph_Settings_Comp_NickName, Resources.AC_Decons_Morph_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		#endregion

		#region Protected Methods

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			// Only input, index 0, which SolveInstance reads as Settings<Model.Settings.Morph>.
			pManager.AddParameter (new PersistentParameters.Settings.Morph {
				Name = Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
				NickName = Resources.AC_MorphSettingsComponent_RegisterOutputParams_S,
				Description = Resources.AC_Decons_Morph_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Seven outputs, numbered 0 to 6 in the order added. SolveInstance writes by those
		/// numbers, so reordering or adding a parameter here requires the same change to every
		/// SetData index there.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new BuildingMaterial {
				Name = Resources.AC_Morph_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_Morph_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph
			});

			pManager.AddParameter (new Layer {
				Name = Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer,
				NickName = Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly,
				Description = Resources.AC_Decons_Morph_Settings_Comp_Layer_Description
			});

			pManager.AddParameter (new Story {
				Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.AC_Elem_Settings_Comp_StoryItem_Morph_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_Morph_Settings_Comp_ID_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.AC_Morph_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.AC_Morph_Settings_Comp_Position_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Morph_Settings_Comp_RenovationStatus_Description
			});
		}

		#endregion

		#region Instance Operations

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
				Settings<Model.Settings.Morph> settings = null;
				// A failed fetch or an invalid settings value ends the solve here, before any
				// output is set.
				if (!dataAccess.GetData (0, ref settings) || !settings.IsValid) return;

				dataAccess.SetData (0, settings.Value.BuildingMaterial);

				dataAccess.SetData (1, settings.Value.Layer);

				dataAccess.SetData (2, settings.Value.HomeStory);

				dataAccess.SetData (3, settings.Value.Id);

				dataAccess.SetData (4, settings.Value.StructuralFunction);

				dataAccess.SetData (5, settings.Value.PositionCategory);

				dataAccess.SetData (6, settings.Value.RenovationStatus);
			} catch (Exception ex) {
				// Converts any exception thrown during extraction into an error message on the
				// component. Outputs assigned before the exception remain set.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
			}
		}

		#endregion

		#region I/O

		public override bool Read (GH_IReader reader)
		{
			// Uses this component's own version key, which must match Write. If the lookup throws
			// NullReferenceException, Read still reads the base data.
			try { reader.GetVersion ("AC_MorphDeconstructSettingsComponent"); } catch (NullReferenceException) { return base.Read (reader); }
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The version goes out ahead of the base data under the key that Read requests, so
			// both strings must stay identical.
			writer.SetVersion ("AC_MorphDeconstructSettingsComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}

	#endregion
}
