/*
 * Builds one ARCHICAD mesh settings object from up to ten optional Grasshopper inputs and sends it
 * out through a single output. RegisterInputParams fixes the order of the inputs, and
 * SolveInstance reads each one back by that same index. A value is copied into a fresh
 * Model.Settings.Mesh only when its input supplied data, so unconnected inputs keep the initial
 * values of the settings type. Any exception raised while solving becomes an error message on the
 * component and a null output. Write saves a version entry under a fixed key before the base
 * state, and Read looks for that key and then reads the base state in every case.
 */
using System;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.Resources;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
	using GH_IO.Types;
	using PersistentParameters.Settings;
	using Types;

	/// <summary>	Defines the ARCHICAD Mesh Settings Grasshopper component. </summary>
	public sealed class AC_Mesh_Settings : AC_SettingsComponent
	{
		#region Public Properties

		/// <summary>	Gets the unique identifier of this mesh settings component. </summary>
		///
		/// <value>	The identifier of the component. </value>
		public override Guid ComponentGuid => new Guid("{8836B37A-93A6-45C8-A9AE-FD98BA17C675}");

		#endregion

		#region Component Overrides

		/// <summary>	Gets the icon. </summary>
		///
		/// <value>	The icon shown on the component tool bar. </value>
		protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Mesh_General;

		#endregion

		#region Private Readonly Field
		/// <summary>
		/// Version saved with the component state under the AC_MeshSettingsComponent key; it is set
		/// once in the constructor and is never compared when a file is read.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion

		#region Public Methods
		/// <summary>	Constructor. </summary>
		public AC_Mesh_Settings()
			: base(Resources.Resources.AC_Mesh_Settings_Comp_Name, Resources.Resources.AC_Mesh_Settings_Comp_NickName,
				Resources.Resources.AC_Mesh_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
		{
			// Fixed at 2.0.0, and Write always stores this value.
			mVersion = new GH_Version(2, 0, 0);
		}
		#endregion

		#region Protected Methods
		/// <summary>	Registers the input parameters. </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Index 0. The index comments at the end of each parameter must match the GetData
			// indices in SolveInstance. Inserting or reordering a parameter here shifts every
			// later index and sends values into the wrong settings fields.
			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam1_Description,
				Optional = true
			}); // 0

			// Index 1, read as a GH_Number and copied into settings.Height.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Number
			{
				Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam2_Description,
				Optional = true
			}); // 1

			// Index 2, an integer copied unchanged into settings.BodyStructure.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam3_Description,
				Optional = true
			}); // 2

			// Index 3, whose value becomes settings.Layer.
			pManager.AddParameter(new global::ArchiCAD.PersistentParameters.Attributes.Layer
			{
				Name = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Name,
				NickName = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_IParam4_Description,
				Optional = true
			}); // 3

			// Index 4 reuses the shared element-settings story name and nickname with a
			// mesh-specific description; its value becomes settings.HomeStory.
			pManager.AddParameter(new global::ArchiCAD.PersistentParameters.Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Mesh_Description,
				Optional = true
			}); // 4

			// Index 5, text copied into settings.Id.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String { Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_ID_Description, Optional = true }); // 5

			// Indices 6 to 8 are plain integers passed straight into StructuralFunction,
			// PositionCategory and RenovationStatus, with no range check in this component.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_StructuralFunction_Description,
				Optional = true
			}); // 6

			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_Position_Description,
				Optional = true
			}); // 7

			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_RenovationStatus_Description,
				Optional = true
			}); // 8

			// Index 9 is the last input, and its value ends up in settings.PropertySettings.
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			}); // 9
		}
		/// <summary>	Registers the output parameters. </summary>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The only output, index 0, which SolveInstance fills with either the settings object
			// or null.
			pManager.AddParameter(new Mesh
			{
				Name = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_Mesh_Settings_Comp_OParam1_Description
			});
		}
		/// <summary>	Solve instance. </summary>
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				// A new object is created on every solve, so no value carries over from an earlier
				// run.
				var settings = new Model.Settings.Mesh();

				Ref<Model.Attributes.BuildingMaterial> refBuildingMaterial = null;
				// GetData returns false when the input holds no data, which skips the assignment
				// and keeps the initial value. Every input below follows the same pattern.
				if (dataAccess.GetData(0, ref refBuildingMaterial))
				{
					settings.BuildingMaterial = refBuildingMaterial.Value;
				}

				Grasshopper.Kernel.Types.GH_Number height = null;
				if (dataAccess.GetData(1, ref height))
				{
					settings.Height = height.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer bodyStructure = null;
				if (dataAccess.GetData(2, ref bodyStructure))
				{
					settings.BodyStructure = bodyStructure.Value;
				}

				Ref<Model.Attributes.Layer> refLayer = null;
				if (dataAccess.GetData(3, ref refLayer))
				{
					settings.Layer = refLayer.Value;
				}

				Ref<Model.Viewpoints.Story> refStory = null;
				if (dataAccess.GetData(4, ref refStory))
				{
					settings.HomeStory = refStory.Value;
				}
				Grasshopper.Kernel.Types.GH_String id = null;
				if (dataAccess.GetData(5, ref id))
				{
					settings.Id = id.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
				if (dataAccess.GetData(6, ref structuralFunction))
				{
					settings.StructuralFunction = structuralFunction.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer position = null;
				if (dataAccess.GetData(7, ref position))
				{
					settings.PositionCategory = position.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
				if (dataAccess.GetData(8, ref renovationStatus))
				{
					settings.RenovationStatus = renovationStatus.Value;
				}

				Types.AC_PropertySettings propSettings = null;
				if (dataAccess.GetData(9, ref propSettings))
				{
					settings.PropertySettings = propSettings.Value;
				}

				// Reached only if every read and assignment above completed without throwing.
				dataAccess.SetData(0, settings);
			}
			catch (Exception ex)
			{
				// Any failure, including one thrown by a settings setter, is shown on the
				// component as an error with the exception text.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
				// A null output means downstream components receive no settings rather than a
				// partly filled object.
				dataAccess.SetData(0, null);
			}
		}
		/// <summary>	Reads the given reader. </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// Used only as a presence check: a file saved without this version key makes the
				// call throw NullReferenceException, and the base data is then still read. The
				// returned version is not compared with mVersion.
				reader.GetVersion("AC_MeshSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			// The base class state is read whether or not the version entry was found.
			return base.Read(reader);
		}

		/// <summary>	Writes the given writer. </summary>
		/// <param name="writer">	[in,out] The writer. </param>
		/// <returns>	True if it succeeds, false if it fails. </returns>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// The key string must equal the one Read passes to GetVersion, or the saved entry is
			// never found.
			writer.SetVersion("AC_MeshSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion
	}
}
