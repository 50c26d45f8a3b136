/*
 * Builds one ARCHICAD morph settings object from up to eight optional Grasshopper inputs and sends
 * it out through a single output. The indices given during registration are the ones SolveInstance
 * uses to read each input back. A value is copied into a fresh Model.Settings.Morph only when its
 * input delivered data. An exception during the solve is reported as an error, and the output is
 * then set to null. Saving writes a version entry under a fixed key before the base state, and
 * loading looks for that key and then reads the base state either way.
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

	/// <summary>	Value defining the ARCHICAD Morph Settings Grasshopper component. </summary>
	public sealed class AC_Morph_Settings : AC_SettingsComponent
	{
		#region Public Properties

		/// <summary>	Gets the unique identifier of this morph settings component. </summary>
		///
		/// <value>	The component identifier. </value>
		public override Guid ComponentGuid => new Guid("{5B48801E-484C-4108-B886-8A46C893875D}");

		#endregion

		#region Component Overrides

		/// <summary>	Gets the icon. </summary>
		///
		/// <value>	The icon. </value>
		protected override System.Drawing.Bitmap Icon => ImageResources.MorphSettings;

		#endregion

		#region Private Readonly Field
		/// <summary>
		/// Version saved with the component under the AC_MorphSettingsComponent key; Read does not
		/// compare against it.
		/// </summary>
		private readonly GH_Version mVersion;
		#endregion

		#region Public Methods
		/// <summary>	Constructor. </summary>
		public AC_Morph_Settings()
			: base(
				Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
				Resources.Resources.AC_MorphSettingsParam_AC_MorphSettingsParam_MorphSet,
				Resources.Resources.AC_MorphSettingsComponent_AC_MorphSettingsComponent_Define_Settings_of_ARCHICAD_Morph,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
		{
			// Fixed at 2.0.0 and written by Write on every save.
			mVersion = new GH_Version(2, 0, 0);
		}
		#endregion

		#region Protected Methods
		/// <summary>	Registers the input parameters. </summary>
		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			// Index 0. Each trailing index comment must match the GetData call that reads it in
			// SolveInstance. Adding or moving a parameter here changes the later indices, so their
			// values would land in the wrong settings fields.
			pManager.AddParameter(new BuildingMaterial
			{
				Name = Resources.Resources.AC_Morph_Settings_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_Morph_Settings_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Building_Material_of_ARCHICAD_Morph,
				Optional = true
			}); // 0

			// Index 1, whose value becomes settings.Layer.
			pManager.AddParameter(new Layer
			{
				Name = Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Layer,
				NickName = Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_Ly,
				Description = Resources.Resources.AC_MorphSettingsComponent_RegisterInputParams_The_resulting_ARCHICAD_Morph_will_be_generated_onto_this_Layer,
				Optional = true
			}); // 1

			// Index 2 shares the element-settings story name and nickname with the other settings
			// components but has a morph-specific description; its value becomes
			// settings.HomeStory.
			pManager.AddParameter(new global::ArchiCAD.PersistentParameters.Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Morph_Description,
				Optional = true
			}); // 2

			// Index 3, text copied into settings.Id.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_String { Name = Resources.Resources.AC_Settings_Comp_ID_Name, NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_Morph_Settings_Comp_ID_Description, Optional = true }); // 3

			// Indices 4 to 6 are integers copied unchanged into StructuralFunction,
			// PositionCategory and RenovationStatus, with no range check in this component.
			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_Morph_Settings_Comp_StructuralFunction_Description,
				Optional = true
			}); // 4

			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_Morph_Settings_Comp_Position_Description,
				Optional = true
			}); // 5

			pManager.AddParameter(new Grasshopper.Kernel.Parameters.Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_Morph_Settings_Comp_RenovationStatus_Description,
				Optional = true
			}); // 6

			// Index 7 is the last input; its value ends up in settings.PropertySettings.
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			}); // 7
		}
		/// <summary>	Registers the output parameters. </summary>
		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The only output, index 0, which receives the settings object or null.
			pManager.AddParameter(new Morph
			{
				Name = Resources.Resources.AC_MorphSettings_TypeDescription_Morph_Settings,
				NickName = Resources.Resources.AC_MorphSettingsComponent_RegisterOutputParams_S,
				Description = Resources.Resources.AC_MorphSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Morph_Settings
			});
		}
		/// <summary>	Solve instance. </summary>
		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				// A new object is created on every solve, so fields whose input is empty keep
				// their initial values and nothing is kept from a previous run.
				var settings = new Model.Settings.Morph();

				Ref<Model.Attributes.BuildingMaterial> refBuildingMaterial = null;
				// GetData returns false for an empty input, so the field is left untouched; every
				// later input is handled the same way.
				if (dataAccess.GetData(0, ref refBuildingMaterial))
				{
					settings.BuildingMaterial = refBuildingMaterial.Value;
				}

				Ref<Model.Attributes.Layer> refLayer = null;
				if (dataAccess.GetData(1, ref refLayer))
				{
					settings.Layer = refLayer.Value;
				}

				Ref<Model.Viewpoints.Story> refStory = null;
				if (dataAccess.GetData(2, ref refStory))
				{
					settings.HomeStory = refStory.Value;
				}
				Grasshopper.Kernel.Types.GH_String id = null;
				if (dataAccess.GetData(3, ref id))
				{
					settings.Id = id.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
				if (dataAccess.GetData(4, ref structuralFunction))
				{
					settings.StructuralFunction = structuralFunction.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer position = null;
				if (dataAccess.GetData(5, ref position))
				{
					settings.PositionCategory = position.Value;
				}

				Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
				if (dataAccess.GetData(6, ref renovationStatus))
				{
					settings.RenovationStatus = renovationStatus.Value;
				}

				Types.AC_PropertySettings propSettings = null;
				if (dataAccess.GetData(7, ref propSettings))
				{
					settings.PropertySettings = propSettings.Value;
				}

				// Reached only when every read and assignment completed without throwing.
				dataAccess.SetData(0, settings);
			}
			catch (Exception ex)
			{
				// The exception text becomes an error message on the component, whichever input or
				// setter raised it.
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
				// A null output prevents a partly filled settings object from flowing downstream.
				dataAccess.SetData(0, null);
			}
		}
		/// <summary>	Reads the given reader. </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				// Serves only to detect the key: when it is missing the call throws
				// NullReferenceException and the base data is still read. The version value itself
				// is not checked.
				reader.GetVersion("AC_MorphSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		/// <summary>	Writes the given writer. </summary>
		/// <param name="writer">	[in,out] The writer. </param>
		/// <returns>	True if it succeeds, false if it fails. </returns>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// This key must equal the one Read passes to GetVersion, or loading never finds the
			// entry.
			writer.SetVersion("AC_MorphSettingsComponent", mVersion);
			return base.Write(writer);
		}
		#endregion
	}
}
