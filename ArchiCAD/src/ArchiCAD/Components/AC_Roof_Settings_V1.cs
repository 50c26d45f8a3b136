/*
 * Defines a hidden, obsolete Grasshopper component that builds a roof settings object in one of
 * two modes, Basic or Composite, each implemented as a nested sub-component with its own input
 * list. The parent component's context menu offers both modes and calls SwitchToState to swap the
 * active sub-component, marking the current one as checked. Each sub-component's SolveInstance
 * creates a fresh Model.Settings.Roof and sets its RoofType. It then copies over every optional
 * input that actually has data, converting the edge angle to radians when that input is in degree
 * mode, and publishes the roof on output 0. Read and Write add a version entry under a fixed key
 * around the base class's own serialization.
 */
using System;
using System.Drawing;
using ArchiCAD.Model;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

namespace ArchiCAD.Components
{
	/// 
	/// ARCHICAD_AC_Roof_Settings_Comp_V1 Component.
	/// 
    [Obsolete]
	public sealed class AC_Roof_Settings_V1 : AC_StructuralSettingsComponent
	{
		/// <summary>
		/// Version stamp written by Write under the "AC_PlaneRoofSettingsComponent" key; assigned
		/// once in the constructor to 1.0.0.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_Roof_General;

		/// <summary>
		/// Fixed identifier Grasshopper uses to match this component type in saved documents, so it
		/// must stay unchanged for existing files to resolve to this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{CD69188B-8D7B-4CB6-943F-0B465DA90965}");

		/// <summary>
		/// Hidden exposure keeps the component out of the toolbar, while documents that reference
		/// its ComponentGuid can still contain it.
		/// </summary>
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		/// <summary>
		/// Menu handler that activates the Basic sub-component, passing the shared structure label
		/// resource and false to SwitchToState.
		/// </summary>
		private void OnBasicPlaneRoofClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Basic), Resources.Resources.AC_Roof_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Menu handler that activates the Composite sub-component with the same label and flag as
		/// the Basic handler.
		/// </summary>
		private void OnCompositePlaneRoofClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Composite), Resources.Resources.AC_Roof_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Extends the base context menu with a roof submenu between two separators, holding one
		/// item per mode.
		/// </summary>
		protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);
			Menu_AppendSeparator(menu);
			// The returned item is the submenu parent; its DropDown receives the two mode entries
			// below.
			var roofItem = Menu_AppendItem(menu, Resources.Resources.AC_Roof_Settings_Comp_ContextMenu);


			// The last argument is the checked flag, true only when Basic is the active state, so
			// the menu reflects the current mode.
			Menu_AppendItem(roofItem.DropDown,
							Resources.Resources.AC_Roof_Settings_Comp_ContextMenu_Basic,
							OnBasicPlaneRoofClicked,
							ImageResources.Settings_Roof_ContextMenu_Basic,
							enabled: true,
							StateManager.ActiveState is Basic);


			// Same pattern for Composite: clicking switches state, and the item is checked when
			// Composite is already active.
			Menu_AppendItem(roofItem.DropDown,
							Resources.Resources.AC_Roof_Settings_Comp_ContextMenu_Composite,
							OnCompositePlaneRoofClicked,
							ImageResources.Settings_Roof_ContextMenu_Composite,
							enabled: true,
							StateManager.ActiveState is Composite);
			Menu_AppendSeparator(menu);
		}

		/// <summary>
		/// Passes the display strings, the category strings and the Composite sub-component type to
		/// the base constructor.
		/// </summary>
		public AC_Roof_Settings_V1()
			: base(
				   Resources.Resources.AC_Roof_Settings_Comp_Name,
				   Resources.Resources.AC_Roof_Settings_Comp_NickName,
				   Resources.Resources.AC_Roof_Settings_Comp_Description,
				   Resources.Resources.AC_ARCHICAD,
				   Resources.Resources.AC_Settings,
				   typeof(Composite))
		{
			// 1.0.0 is the version Write stores; nothing here changes it afterwards.
			mVersion = new GH_Version(1, 0, 0);
		}

		/// <summary>
		/// Basic mode registers nine optional inputs (indices 0–8) and one roof output;
		/// SolveInstance reads them by position, so the registration order and the GetData indices
		/// must stay in step.
		/// </summary>
		private sealed class Basic : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Basic_Description;
			public override Guid Guid => new Guid("{A3700991-1206-47CD-9B3F-59C85B8A52FE}");
			public override Bitmap Icon => ImageResources.Settings_Roof_Basic;
			public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Basic_Name;
			public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Basic_NickName;

			public Basic(Guid parentGuid)
				: base(parentGuid)
			{
				// Input params for create a plane roof
				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam1_Description,
					Optional = true
				});
				// Registered second, so SolveInstance reads it at index 1 and stores it as the
				// roof thickness.
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam2_Description,
					Optional = true
				});
				// Angle input at index 2, in degrees by default; because users can toggle degree
				// mode on an angle parameter, SolveInstance checks UseDegrees at solve time rather
				// than assuming it.
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam3_Description,
					Optional = true,
					AngleParameter = true,
					UseDegrees = true
				});
				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam4_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam4_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_IParam4_Description,
					Optional = true
				});
				RegisterInputParam(new Param_String
				{
					Name = Resources.Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_ID_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_StructuralFunction_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_Position_Name,
					NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Position_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_RenovationStatus_Description,
					Optional = true
				});
				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				// Output param
				RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Roof
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Basic_OParam1_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Basic_OParam1_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Basic_OParam1_Description
				});
			}

			/// <summary>
			/// Builds one roof per solve; GetData returns false for an empty optional input, so
			/// that property keeps whatever the new Roof starts with.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				Model.Settings.Roof roof = new Model.Settings.Roof();

				// RoofType is set unconditionally, so even a solve with no inputs yields a
				// Basic-typed roof.
				roof.RoofType = Base.AC_Elem_Structure.AC_Basic;

				Types.Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;
				// Index 0 is a reference wrapper; only its Value, the building material, is
				// stored.
				if (dataAccess.GetData(0, ref buildingMaterial))
				{
					roof.BuildingMaterial = buildingMaterial.Value;
				}
				GH_Number thickness = null;
				if (dataAccess.GetData(1, ref thickness))
				{
					roof.Thickness = thickness.Value;
				}
				GH_Number edgeAngle = null;
				if (dataAccess.GetData(2, ref edgeAngle))
				{
					// Example: 30 with UseDegrees on becomes RhinoMath.ToRadians(30) ≈ 0.5236;
					// with degrees off the number is stored unchanged, so EdgeAngle always holds
					// radians.
					double edgeAngleValue = ((Param_Number) InputParams[2]).UseDegrees ? RhinoMath.ToRadians(edgeAngle.Value) : edgeAngle.Value;
					roof.EdgeAngle = edgeAngleValue;
				}
				Types.Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(3, ref layer))
				{
					roof.Layer = layer.Value;
				}
				GH_String guid = null;
				// The ID input at index 4 is a string, copied as-is into roof.Id.
				if (dataAccess.GetData(4, ref guid))
				{
					roof.Id = guid.Value;
				}
				GH_Integer structuralFunction = null;
				if (dataAccess.GetData(5, ref structuralFunction))
				{
					roof.StructuralFunction = structuralFunction.Value;
				}
				GH_Integer position = null;
				if (dataAccess.GetData(6, ref position))
				{
					roof.PositionCategory = position.Value;
				}
				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(7, ref renovationStatus))
				{
					roof.RenovationStatus = renovationStatus.Value;
				}
				Types.AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(8, ref propertySettings))
				{
					roof.PropertySettings = propertySettings.Value;
				}
				// Output 0 is always set, even when every input was empty.
				dataAccess.SetData(0, roof);
			}
		}

		/// <summary>
		/// Composite mode has eight inputs: a composite at index 0 replaces Basic's building
		/// material and thickness, so the remaining inputs sit one index lower than in Basic (angle
		/// 1, layer 2, ID 3, and so on).
		/// </summary>
		private sealed class Composite : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Roof_Settings_Comp_Composite_Description;
			public override Guid Guid => new Guid("{A146660C-0E4D-432C-AD04-DB2B4372325B}");
			public override Bitmap Icon => ImageResources.Settings_Roof_Composite;
			public override string Name => Resources.Resources.AC_Roof_Settings_Comp_Composite_Name;
			public override string NickName => Resources.Resources.AC_Roof_Settings_Comp_Composite_NickName;

			public Composite(Guid parentGuid)
				: base(parentGuid)
			{
				// Input params for create a plane roof

				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Composite
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam1_Description,
					Optional = true
				});
				// Angle input at index 1, degrees by default; SolveInstance casts InputParams[1]
				// to read its current UseDegrees flag.
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam2_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam2_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam2_Description,
					Optional = true,
					AngleParameter = true,
					UseDegrees = true
				});
				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam3_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam3_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Composite_IParam3_Description,
					Optional = true
				});
				RegisterInputParam(new Param_String
				{
					Name = Resources.Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_ID_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_StructuralFunction_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_Position_Name,
					NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Position_Description,
					Optional = true
				});
				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_RenovationStatus_Description,
					Optional = true
				});
				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				// Output param
				RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Roof
				{
					Name = Resources.Resources.AC_Roof_Settings_Comp_Composite_OParam1_Name,
					NickName = Resources.Resources.AC_Roof_Settings_Comp_Composite_OParam1_NickName,
					Description = Resources.Resources.AC_Roof_Settings_Comp_Composite_OParam1_Description
				});
			}

			/// <summary>
			/// Same fill-in pattern as Basic's solve but with indices 0–7, and the composite stored
			/// in place of material and thickness.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				Model.Settings.Roof roof = new Model.Settings.Roof();

				// Marks the roof as composite before any optional input is applied.
				roof.RoofType = Base.AC_Elem_Structure.AC_Composite;

				Types.Ref<ArchiCAD.Model.Attributes.Composite> layerStructure = null;
				if (dataAccess.GetData(0, ref layerStructure))
				{
					roof.Composite = layerStructure.Value;
				}
				GH_Number edgeAngle = null;
				if (dataAccess.GetData(1, ref edgeAngle))
				{
					// The cast relies on the angle being the second registered input; moving it
					// would make this cast hit a different parameter.
					double edgeAngleValue = ((Param_Number) InputParams[1]).UseDegrees ? RhinoMath.ToRadians(edgeAngle.Value) : edgeAngle.Value;
					roof.EdgeAngle = edgeAngleValue;
				}
				Types.Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(2, ref layer))
				{
					roof.Layer = layer.Value;
				}
				GH_String guid = null;
				if (dataAccess.GetData(3, ref guid))
				{
					roof.Id = guid.Value;
				}
				GH_Integer structuralFunction = null;
				if (dataAccess.GetData(4, ref structuralFunction))
				{
					roof.StructuralFunction = structuralFunction.Value;
				}
				GH_Integer position = null;
				if (dataAccess.GetData(5, ref position))
				{
					roof.PositionCategory = position.Value;
				}
				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(6, ref renovationStatus))
				{
					roof.RenovationStatus = renovationStatus.Value;
				}
				Types.AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(7, ref propertySettings))
				{
					roof.PropertySettings = propertySettings.Value;
				}
				// Publishes the roof on output 0 regardless of how many inputs were supplied.
				dataAccess.SetData(0, roof);
			}
		}


		/// <summary>
		/// Looks up the version under the same key Write uses, then always continues to base.Read.
		/// </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				reader.GetVersion("AC_PlaneRoofSettingsComponent");
			}
			catch (NullReferenceException) { }

			return base.Read(reader);
		}

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			// The version is written before the base state, under the key Read looks for; changing
			// the key on one side means changing it on the other.
			writer.SetVersion("AC_PlaneRoofSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
