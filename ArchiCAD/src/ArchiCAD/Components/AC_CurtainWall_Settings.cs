/*
 * Builds a curtain wall settings object for a Grasshopper definition from up to ten optional
 * inputs: thickness and offset numbers, a scheme, a layer, a home story, an ID string, integer
 * structural function, position and renovation status values, and property settings. SolveInstance
 * starts from a fresh model object and copies each supplied input onto it by input index. The
 * registration order in RegisterInputParams and the indices in SolveInstance must therefore stay
 * in step. Any exception becomes an error message on the component and a null output. Write tags
 * saved files with version 2.0.0 under its own key, and Read only probes that key before handing
 * off to the base reader.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using GH_IO.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Types;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using CurtainWall_Scheme = ArchiCAD.PersistentParameters.Settings.CurtainWall_Scheme;
using Layer = ArchiCAD.PersistentParameters.Attributes.Layer;
using Story = ArchiCAD.PersistentParameters.Story;
using modelCurtainWall = ArchiCAD.Model.Settings.CurtainWall;
using GdlCurtainWall = ArchiCAD.PersistentParameters.Settings.CurtainWall;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;


namespace ArchiCAD.Components
{
	public sealed class AC_CurtainWall_Settings : AC_SettingsComponent
	{
		/// <summary>
		/// Version stamped into saved files by Write. The constructor sets it to 2.0.0 and nothing
		/// changes it afterwards.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon
		{
			get { return ImageResources.Settings_CurtainWall; }
		}

		public override System.Guid ComponentGuid
		{
			// Grasshopper matches saved instances of the component by this fixed identifier, so
			// changing it would detach the component from existing definitions.
			get { return new System.Guid("{157B2D76-E69F-4D9E-8850-E4976BF4A0D6}"); }
		}

		public AC_CurtainWall_Settings()
		  : base(Resources.Resources.AC_CurtainWallSettingsParam_AC_CurtainWallSettingsParam_CW_Settings,
				 Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_CWSet,
				 Resources.Resources.CurtainWallSettingsComponent_CurtainWallSettingsComponent_Define_Settings_of_ARCHICAD_Curtain_Wall,
				 Resources.Resources.AC_ARCHICAD,
				 Resources.Resources.AC_Settings)
		{
			this.mVersion = new GH_Version(2, 0, 0);
		}

		/// <summary>
		/// The order of registration sets the indices that SolveInstance reads: 0 thickness, 1
		/// offset, 2 scheme, 3 layer, 4 home story, 5 ID, 6 structural function, 7 position, 8
		/// renovation status and 9 property settings. Every input is optional, so an unconnected
		/// one is simply skipped.
		/// </summary>
		protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
		{
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam1_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Number
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam2_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam2_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam2_Description,
				Optional = true
			});
			pManager.AddParameter(new CurtainWall_Scheme
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam3_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam3_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam3_Description,
				Optional = true
			});
			pManager.AddParameter(new Layer
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam4_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam4_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_IParam4_Description,
				Optional = true
			});
			pManager.AddParameter(new Story
			{
				Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
				NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
				Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_CurtainWall_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_String
			{
				Name = Resources.Resources.AC_Settings_Comp_ID_Name,
				NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_ID_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
				NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_StructuralFunction_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_Position_Name,
				NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_Position_Description,
				Optional = true
			});
			pManager.AddParameter(new Param_Integer
			{
				Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
				NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_RenovationStatus_Description,
				Optional = true
			});
			pManager.AddParameter(new PersistentParams.AC_Property_Settings
			{
				Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
				NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
				Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
				Optional = true
			});
		}

		/// <summary>
		/// There is a single output at index 0, and SolveInstance fills it with the built model
		/// object or with null.
		/// </summary>
		protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
		{
			pManager.AddParameter(new GdlCurtainWall
			{
				Name = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Name,
				NickName = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_NickName,
				Description = Resources.Resources.AC_CurtainWall_Settings_Comp_OParam1_Description
			});
		}

		protected override void SolveInstance(IGH_DataAccess dataAccess)
		{
			try
			{
				// A new model object is created on each solve, so values from a previous run never
				// carry over. Fields with no input keep whatever the model class gives them by
				// default.
				modelCurtainWall modelCurtainWall = new modelCurtainWall();

				GH_Number thickness = null;
				// GetData returns false when the optional input has no data, and the matching
				// field is then left untouched. The same pattern repeats for every input below.
				if (dataAccess.GetData(0, ref thickness))
				{
					modelCurtainWall.Thickness = thickness.Value;
				}

				GH_Number offset = null;
				if (dataAccess.GetData(1, ref offset))
				{
					modelCurtainWall.Offset = offset.Value;
				}

				// Scheme, layer and story inputs arrive as wrapper objects, and only their Value
				// is copied into the model.
				Settings<ArchiCAD.Model.Settings.CurtainWall_Scheme> scheme = null;
				if (dataAccess.GetData(2, ref scheme))
				{
					modelCurtainWall.Scheme = scheme.Value;
				}

				Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(3, ref layer))
				{
					modelCurtainWall.Layer = layer.Value;
				}

				Ref<ArchiCAD.Model.Viewpoints.Story> homeStory = null;
				if (dataAccess.GetData(4, ref homeStory))
				{
					modelCurtainWall.HomeStory = homeStory.Value;
				}

				GH_String id = null;
				if (dataAccess.GetData(5, ref id))
				{
					modelCurtainWall.Id = id.Value;
				}

				GH_Integer structuralFunction = null;
				if (dataAccess.GetData(6, ref structuralFunction))
				{
					modelCurtainWall.StructuralFunction = structuralFunction.Value;
				}

				GH_Integer positionCategory = null;
				if (dataAccess.GetData(7, ref positionCategory))
				{
					modelCurtainWall.PositionCategory = positionCategory.Value;
				}

				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(8, ref renovationStatus))
				{
					modelCurtainWall.RenovationStatus = renovationStatus.Value;
				}

				AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(9, ref propertySettings))
				{
					modelCurtainWall.PropertySettings = propertySettings.Value;
				}

				// Reaching this point means every supplied input was applied without an exception.
				dataAccess.SetData(0, modelCurtainWall);
			}
			catch (Exception ex)
			{
				// An exception from reading inputs or assigning properties is shown as an error on
				// the component. Output 0 is then set to null, so downstream components get no
				// partially filled settings.
				this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
				dataAccess.SetData(0, null);
			}
		}

		/// <summary>
		/// The version value is not inspected here, so both paths end in base.Read whether or not
		/// the key exists.
		/// </summary>
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// GetVersion throws NullReferenceException when the key is absent. That is
				// tolerated and base state is still read.
				reader.GetVersion("AC_CurtainWallSettingsComponent");
			}
			catch (NullReferenceException)
			{
				return base.Read(reader);
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// Stamps the key that Read probes, after which the base writes its own state.
			writer.SetVersion("AC_CurtainWallSettingsComponent", this.mVersion);
			return base.Write(writer);
		}
	}
}
