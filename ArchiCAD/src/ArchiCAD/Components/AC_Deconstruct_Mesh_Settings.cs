/*
 * Splits one mesh settings value into nine separate outputs for a Grasshopper definition. The
 * single input is read on each solve, and its fields are copied out in the order that
 * RegisterOutputParams defines, which SolveInstance matches index for index. A missing or invalid
 * input leaves every output empty, and any exception becomes an error message on the component.
 * Saving stores a version tag under a component-specific key ahead of the base state, and loading
 * reads that key back before handing over to the base.
 */
#region Using Directives

using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using System.Drawing;
using System;

#endregion

namespace ArchiCAD.Components
{
	using Resources = ArchiCAD.Resources.Resources;

	#region Class

	public sealed class AC_Deconstruct_Mesh_Settings : AC_Deconstruct_SettingsComponent
	{
		#region Serialization Version

		/// <summary>
		/// Version tag written by Write under this component's key; the constructor sets it to
		/// 1.0.0 and nothing changes it afterwards.
		/// </summary>
		private readonly GH_Version mVersion;

		#endregion

		#region Icon

		protected override Bitmap Icon => ImageResources.Settings_Mesh_extract;

		#endregion

		#region GUID

		/// <summary>
		/// Grasshopper finds this component in saved definitions by this GUID, so changing it stops
		/// existing files from resolving to this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid ("{83BB3E20-9416-4782-BBDC-583D644CF3A5}");

		#endregion

		#region Constructor

		public AC_Deconstruct_Mesh_Settings () : base (Resources.AC_Decons_Mesh_Settings_Comp_Name, Resources.AC_Decons_Mesh_Settings_Comp_NickName, Resources.AC_Decons_Mesh_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Deconstruct_Settings)
		{
			mVersion = new GH_Version (1, 0, 0);
		}

		#endregion

		#region Protected Methods

		protected override void RegisterInputParams (GH_InputParamManager pManager)
		{
			// Sole input, at index 0; SolveInstance fetches it with GetData (0, ...).
			pManager.AddParameter (new PersistentParameters.Settings.Mesh {
				Name = Resources.AC_Mesh_Settings_Comp_OParam1_Name,
				NickName = Resources.AC_Mesh_Settings_Comp_OParam1_NickName,
				Description = Resources.AC_Decons_Mesh_Settings_Comp_IParams1_Description
			});
		}

		/// <summary>
		/// Outputs are numbered 0 to 8 in the order they are added here, and each SetData index in
		/// SolveInstance depends on that order. Inserting or moving one parameter shifts every
		/// later index, so values land on the wrong output or on a parameter of the wrong type.
		/// </summary>
		protected override void RegisterOutputParams (GH_OutputParamManager pManager)
		{
			pManager.AddParameter (new BuildingMaterial {
				Name = Resources.AC_Mesh_Settings_Comp_IParam1_Name,
				NickName = Resources.AC_Mesh_Settings_Comp_IParam1_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_IParam1_Description
			});

			pManager.AddParameter (new Param_Number {
				Name = Resources.AC_Mesh_Settings_Comp_IParam2_Name,
				NickName = Resources.AC_Mesh_Settings_Comp_IParam2_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_IParam2_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Mesh_Settings_Comp_IParam3_Name,
				NickName = Resources.AC_Mesh_Settings_Comp_IParam3_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_IParam3_Description
			});

			pManager.AddParameter (new Layer {
				Name = Resources.AC_Mesh_Settings_Comp_IParam4_Name,
				NickName = Resources.AC_Mesh_Settings_Comp_IParam4_NickName,
				Description = Resources.AC_Decons_Mesh_Settings_Comp_OParam4_Description
			});

			pManager.AddParameter (new Story {
				Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.AC_Elem_Settings_Comp_StoryItem_Mesh_Description
			});

			pManager.AddParameter (new Param_String {
				Name = Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_ID_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_Position_Description
			});

			pManager.AddParameter (new Param_Integer {
				Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description
			});
		}

		#endregion

		#region Instance Operations

		protected override void SolveInstance (IGH_DataAccess dataAccess)
		{
			try {
				Settings<Model.Settings.Mesh> settings = null;
				// Returns before any SetData when the input can't be fetched or reports itself
				// invalid, so nothing is output for that solve.
				if (!dataAccess.GetData (0, ref settings) || !settings.IsValid) return;

				dataAccess.SetData (0, settings.Value.BuildingMaterial);

				dataAccess.SetData (1, settings.Value.Height);

				dataAccess.SetData (2, settings.Value.BodyStructure);

				dataAccess.SetData (3, settings.Value.Layer);

				dataAccess.SetData (4, settings.Value.HomeStory);

				dataAccess.SetData (5, settings.Value.Id);

				dataAccess.SetData (6, settings.Value.StructuralFunction);

				dataAccess.SetData (7, settings.Value.PositionCategory);

				dataAccess.SetData (8, settings.Value.RenovationStatus);
			} catch (Exception ex) {
				// Exceptions from reading the settings or from setting an output appear as an
				// error on the component instead of propagating. Outputs already set before the
				// throw keep their values.
				AddRuntimeMessage (GH_RuntimeMessageLevel.Error, ex.Message);
			}
		}

		#endregion

		#region I/O

		public override bool Read (GH_IReader reader)
		{
			// The key must match Write's key exactly. A failed lookup is tolerated and the base
			// state is still read.
			try { reader.GetVersion ("AC_MeshDeconstructSettingsComponent"); } catch (NullReferenceException) { return base.Read (reader); }
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// The version is stored before the base state. This key string is the one Read looks
			// up, so the two must always be changed together.
			writer.SetVersion ("AC_MeshDeconstructSettingsComponent", mVersion);
			return base.Write (writer);
		}

		#endregion
	}

	#endregion
}
