/*
 * Builds a Grasshopper component that outputs extruded-shell settings in one of two forms, a
 * single building material (Basic) or a composite structure (Composite). The outer class adds
 * context-menu items whose handlers call SwitchToState with one of the nested types, and the check
 * marks on those items follow StateManager.ActiveState. Each nested sub-component registers only
 * optional inputs in a fixed order and reads them back by the same index in SolveInstance. Only
 * supplied values are copied onto a fresh Model.Settings.Shell_Extruded, and angles are converted
 * to radians when their parameter is in degree mode. Read and Write add a version entry under one
 * key around the base serialization.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Attributes;
using System.Windows.Forms;
using ArchiCAD.Resources;
using ArchiCAD.Model.Attributes;
using ArchiCAD.PersistentParameters.Attributes;
using System.ComponentModel.Design.Serialization;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Settings;
using GH_IO.Serialization;
using GH_IO.Types;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using Shell_Extruded = ArchiCAD.PersistentParameters.Settings.Shell_Extruded;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Obsolete produces compiler warnings wherever this type is used in code. The hidden Exposure
	/// keeps the component off the Grasshopper ribbon, but the type is still defined here.
	/// </summary>
	[Obsolete]
	public sealed class AC_Shell_Extruded_Settings_V1: AC_StructuralSettingsComponent
	{
		/// <summary>
		/// The new modifier hides an inherited member of the same name, so Write stores this
		/// field's value. It is assigned once in the constructor and cannot change afterwards.
		/// </summary>
		private readonly new GH_IO.Types.GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_ExtrudedShell_General;
		/// <summary>
		/// A new Guid is built from a constant string on every call, so the value is always the
		/// same. Grasshopper identifies saved components by ComponentGuid, so changing the string
		/// would stop saved definitions from matching this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid(g: "{937F2E67-9280-4D08-847A-1EB36A553AA2}");
		public override GH_Exposure Exposure => GH_Exposure.hidden;
		
		/// <summary>
		/// Composite is the only sub-component type handed to the base constructor. Basic is
		/// reached only through the context menu's SwitchToState call.
		/// </summary>
		public AC_Shell_Extruded_Settings_V1() :
			base(Resources.Resources.AC_Shell_Extruded_Settings_Comp_Name, 
				 Resources.Resources.AC_Shell_Extruded_Settings_Comp_NickName, 
				 Resources.Resources.AC_Shell_Extruded_Settings_Comp_General_Description, 
				 Resources.Resources.AC_ARCHICAD, 
				 Resources.Resources.AC_Settings, 
				 typeof(Composite))
		{
			// Version 1.0.0 is what Write records under the AC_ExtShellSettingsComponent key.
			mVersion = new GH_Version(1, 0, 0);
		}

		/// <summary>
		/// Context-menu handler. It asks the base to switch to the Basic sub-component, using the
		/// Structure resource string and false as its other arguments.
		/// </summary>
		private void OnBasicExtShellClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Basic), Resources.Resources.AC_Shell_Extruded_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Mirror of the Basic handler. It switches to the Composite sub-component with the same
		/// other arguments.
		/// </summary>
		private void OnCompositeExtShellClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Composite), Resources.Resources.AC_Shell_Extruded_Settings_Comp_Structure, false);
		}

		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
			// Calling the base first keeps its menu items above the separator and submenu added
			// here.
			base.AppendAdditionalComponentMenuItems(menu);

			Menu_AppendSeparator(menu);
			// The returned item serves as a submenu parent, and both choices are added to its
			// DropDown instead of the top-level menu.
			ToolStripMenuItem basicAndCompositeShellMenu = Menu_AppendItem(menu, Resources.Resources.AC_Shell_Extruded_Settings_Comp_ContextMenu);

			// The fifth argument (true) leaves the item enabled. The sixth shows a check mark only
			// while the active state is a Basic instance, so at most one of the two items is
			// checked at a time.
			Menu_AppendItem(basicAndCompositeShellMenu.DropDown, Resources.Resources.AC_Shell_Extruded_Settings_Comp_ContextMenu_Basic, 
															 OnBasicExtShellClicked, ImageResources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is Basic);

			// The item is checked when the active state is Composite. Its caption comes from the
			// Composite sub-component's first input name resource.
			Menu_AppendItem(basicAndCompositeShellMenu.DropDown, Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name,
															 OnCompositeExtShellClicked, ImageResources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is Composite);

			// The closing separator sets the submenu apart from any items appended after this
			// method.
			Menu_AppendSeparator(menu);
		}

		public override bool Read(GH_IReader reader)
		{
			try
			{
				// Looks up the version stored under the same key that Write uses. A
				// NullReferenceException from this lookup is caught, so files without the entry
				// still reach base.Read.
				GH_Version lastUsedVersion = reader.GetVersion("AC_ExtShellSettingsComponent");
			}
			catch (NullReferenceException)
			{
				//Legacy handler
			}

			// The base read runs whether or not the version lookup threw, so the rest of the
			// component state is always restored.
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The version entry is written before the base data, under the key Read looks for.
			writer.SetVersion("AC_ExtShellSettingsComponent", mVersion);
			return base.Write(writer);
		}

		/// <summary>
		/// Settings state for a shell made from one building material. It has twelve optional
		/// inputs, indices 0 to 11, and one output.
		/// </summary>
		private sealed class Basic: AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Description;
			/// <summary>
			/// A fixed Guid string, so every call returns the same value.
			/// </summary>
			public override Guid Guid => new Guid(g: "{1AD1DA43-E692-49B3-9A46-4740873CBAED}");
			public override Bitmap Icon => ImageResources.Settings_ExtrudedShell_Basic;
			public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_Name;
			public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_NickName;

			/// <summary>
			/// Registration order defines the input indices that SolveInstance reads. Inserting,
			/// removing or reordering a call shifts every later index and breaks the GetData and
			/// InputParams lookups.
			/// </summary>
			public Basic(Guid parentGuid) : base(parentGuid)
			{
				// Index 0 is the building material. It reaches SolveInstance wrapped in a Ref and
				// is unwrapped through Value.
				RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Name,
															NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_NickName,
															Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam1_Description,
															Optional = true
				});
				// Index 1 is a plain number. SolveInstance assigns its value to Thickness without
				// unit conversion.
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam2_Description,
														Optional = true
				});
				RegisterInputParam(new Param_Boolean() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam3_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam3_Description,
														Optional = true
				});
				// Indices 3, 4 and 5 are angle inputs that start in degree mode. The user can
				// switch a parameter to radians, and SolveInstance checks the live UseDegrees flag
				// each time it solves.
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam4_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam5_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam6_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new PersistentParameters.Attributes.Layer() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Name,
												NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_NickName,
												Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_IParam7_Description,
												Optional = true
				});
				// Index 7 is a string. It is copied to Id as given, with no parsing.
				RegisterInputParam(new Param_String() { Name = Resources.Resources.AC_Settings_Comp_ID_Name,
														NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
														Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
														Optional = true
				});
				// Indices 8 to 10 are integers copied straight to StructuralFunction,
				// PositionCategory and RenovationStatus. No range check is made here.
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
														 Optional = true
				});
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_Position_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
														 Optional = true
				});
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
														 Optional = true
				});
				RegisterInputParam(new PersistentParams.AC_Property_Settings() { Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
																NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
																Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
																Optional = true
				});

				// The single output, at index 0, carries the settings object built in
				// SolveInstance.
				RegisterOutputParam(new Shell_Extruded() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Name,
														 NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_NickName,
														 Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Basic_OParam1_Description
				});
			}

			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				// A new settings object is built on every solve, so nothing from an earlier solve
				// carries over. Properties whose inputs are empty keep whatever the constructor
				// gives them.
				Model.Settings.Shell_Extruded shellExtruded = new Model.Settings.Shell_Extruded();

				//Structure type
				shellExtruded.ModelType = Base.AC_Elem_Structure.AC_Basic;

				Ref<Model.Attributes.BuildingMaterial> buildingMat = null;
				// GetData returns false when the optional input has no data. The property is then
				// left unset, and the null local is never dereferenced.
				if (dataAccess.GetData(index: 0, ref buildingMat))
				{
					shellExtruded.BuildingMaterial = buildingMat.Value;
				}

				GH_Number endPlaneSlant = null;
				if (dataAccess.GetData(index: 1, ref endPlaneSlant))
				{
					// The value from index 1 is assigned to Thickness as is.
					shellExtruded.Thickness = endPlaneSlant.Value;
				}

				GH_Boolean flipped = null;
				if (dataAccess.GetData(index: 2, ref flipped))
				{
					shellExtruded.Flipped = flipped.Value;
				}

				GH_Number endPlaneTilt = null;
				if (dataAccess.GetData(index: 3, ref endPlaneTilt))
				{
					// The cast assumes InputParams[3] is a Param_Number. If registration order
					// changes, this throws InvalidCastException. Example: 90 in degree mode
					// becomes ToRadians(90) ≈ 1.5708, while 1.5708 in radian mode passes through
					// unchanged.
					double endPlaneTiltFinal = ((Param_Number)InputParams[3]).UseDegrees ? Rhino.RhinoMath.ToRadians(endPlaneTilt.Value) : endPlaneTilt.Value;

					// The index 3 value, in radians, is stored as BegPlaneTilt.
					shellExtruded.BegPlaneTilt = endPlaneTiltFinal;
				}
				
				GH_Number distortionAngle = null;
				if (dataAccess.GetData(index: 4, ref distortionAngle))
				{
					// Same degree check as index 3, applied to index 4. Example: 45 in degree mode
					// becomes ≈ 0.7854 before it is stored as DistortionAng.
					double distortionAngleFinal = ((Param_Number)InputParams[4]).UseDegrees ? Rhino.RhinoMath.ToRadians(distortionAngle.Value) : distortionAngle.Value;

					shellExtruded.DistortionAng = distortionAngleFinal;
				}

				GH_Number begPlaneTilt = null;
				if (dataAccess.GetData(index: 5, ref begPlaneTilt))
				{

					// The index 5 angle is converted by the same rule and then stored as
					// EndPlaneTilt.
					double begPlaneTiltFinal = ((Param_Number)InputParams[5]).UseDegrees ? Rhino.RhinoMath.ToRadians(begPlaneTilt.Value) : begPlaneTilt.Value;

					shellExtruded.EndPlaneTilt = begPlaneTiltFinal;
				}

				Ref<Model.Attributes.Layer> layer = null;
				// The layer comes wrapped in a Ref, like the material, and only its Value is
				// stored.
				if (dataAccess.GetData(index: 6, ref layer))
				{
					shellExtruded.Layer = layer.Value;
				}

				GH_String guidString = null;
				if(dataAccess.GetData(index: 7, ref guidString))
				{
					shellExtruded.Id = guidString.Value;
				}

				GH_Integer structuralFunction = null;
				if(dataAccess.GetData(index: 8, ref structuralFunction))
				{
					shellExtruded.StructuralFunction = structuralFunction.Value;
				}

				GH_Integer positionCategory = null;
				if(dataAccess.GetData(index: 9, ref positionCategory))
				{
					shellExtruded.PositionCategory = positionCategory.Value;
				}

				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(index: 10, ref renovationStatus))
				{
					shellExtruded.RenovationStatus = renovationStatus.Value;
				}

				AC_PropertySettings propertySettings = null;
				// Property settings at index 11 are the last input. Their Value is copied only
				// when data is present.
				if(dataAccess.GetData(index: 11, ref propertySettings))
				{
					shellExtruded.PropertySettings = propertySettings.Value;
				}

				// The object is output even when every input is empty. In that case only ModelType
				// is set explicitly, to AC_Basic.
				dataAccess.SetData(0, shellExtruded);
			}
		}

		/// <summary>
		/// Settings state for a composite shell. It has eleven optional inputs, indices 0 to 10,
		/// and no thickness input, so every later index sits one lower than in Basic.
		/// </summary>
		private sealed class Composite : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Description;
			/// <summary>
			/// The same fixed-Guid pattern as Basic, with a different constant.
			/// </summary>
			public override Guid Guid => new Guid(g: "{9411F60D-CCB9-4C22-B4BB-D5219893FF13}");
			public override Bitmap Icon => ImageResources.Settings_ExtrudedShell_Composite;
			public override string Name => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_Name;
			public override string NickName => Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_NickName;

			/// <summary>
			/// The order here also sets the indices read in SolveInstance. The boolean sits at
			/// index 1 and the three angle inputs at indices 2 to 4.
			/// </summary>
			public Composite(Guid parentGuid) : base(parentGuid)
			{
				// Index 0 takes a composite attribute in place of Basic's building material. It is
				// stored in the Composite property, not BuildingMaterial.
				RegisterInputParam(new PersistentParameters.Attributes.Composite() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Name,
																	  NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_NickName,
																	  Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam1_Description,
																	  Optional = true
				});
				RegisterInputParam(new Param_Boolean() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Name,
														 NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam2_NickName,
														 Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam2_Description,
														 Optional = true
				});
				// Indices 2, 3 and 4 start in degree mode, matching Basic's angle inputs.
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam3_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam4_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new Param_Number() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Name,
														NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_NickName,
														Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam5_Description,
														AngleParameter = true,
														UseDegrees = true,
														Optional = true
				});
				RegisterInputParam(new PersistentParameters.Attributes.Layer() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Name,
												 NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_NickName,
												 Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_IParam6_Description,
												 Optional = true
				});
				RegisterInputParam(new Param_String() { Name = Resources.Resources.AC_Settings_Comp_ID_Name,
														NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
														Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
														Optional = true
				});
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
														 Optional = true
				});
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_Position_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
														 Optional = true
				});
				RegisterInputParam(new Param_Integer() { Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
														 NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
														 Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
														 Optional = true
				});
				RegisterInputParam(new PersistentParams.AC_Property_Settings() { Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
																NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
																Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
																Optional = true
				});

				RegisterOutputParam(new Shell_Extruded() { Name = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Name,
														 NickName = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_NickName,
														 Description = Resources.Resources.AC_Shell_Extruded_Settings_Comp_Composite_OParam1_Description
				});
			}

			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				// Each solve builds a fresh object tagged AC_Composite, so unsupplied inputs leave
				// its properties at their defaults.
				Model.Settings.Shell_Extruded shellExtruded = new Model.Settings.Shell_Extruded();

				//Structure type
				shellExtruded.ModelType = Base.AC_Elem_Structure.AC_Composite;

				// The local is named buildingMat, but it holds a Ref to a composite, which is
				// assigned to the Composite property.
				Ref<Model.Attributes.Composite> buildingMat = null;
				if (dataAccess.GetData(index: 0, ref buildingMat))
				{
					shellExtruded.Composite = buildingMat.Value;
				}

				GH_Boolean flipped = null;
				if (dataAccess.GetData(index: 1, ref flipped))
				{
					shellExtruded.Flipped = flipped.Value;
				}

				GH_Number endPlaneTilt = null;
				if (dataAccess.GetData(index: 2, ref endPlaneTilt))
				{
					// The cast targets InputParams[2], which must remain a Param_Number. Example:
					// 30 in degree mode becomes ≈ 0.5236 and is stored as BegPlaneTilt.
					double endPlaneTiltFinal = ((Param_Number)InputParams[2]).UseDegrees ? Rhino.RhinoMath.ToRadians(endPlaneTilt.Value) : endPlaneTilt.Value;

					shellExtruded.BegPlaneTilt = endPlaneTiltFinal;
				}

				GH_Number distortionAngle = null;
				if (dataAccess.GetData(index: 3, ref distortionAngle))
				{
					// The same conversion for index 3, stored as DistortionAng.
					double distortionAngleFinal = ((Param_Number)InputParams[3]).UseDegrees ? Rhino.RhinoMath.ToRadians(distortionAngle.Value) : distortionAngle.Value;

					shellExtruded.DistortionAng = distortionAngleFinal;
				}

				GH_Number begPlaneTilt = null;
				if (dataAccess.GetData(index: 4, ref begPlaneTilt))
				{

					// The index 4 angle is converted by the same rule and stored as EndPlaneTilt.
					double begPlaneTiltFinal = ((Param_Number)InputParams[4]).UseDegrees ? Rhino.RhinoMath.ToRadians(begPlaneTilt.Value) : begPlaneTilt.Value;

					shellExtruded.EndPlaneTilt = begPlaneTiltFinal;
				}

				Ref<Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(index: 5, ref layer))
				{
					shellExtruded.Layer = layer.Value;
				}

				GH_String guidString = null;
				// The Id string at index 6 is copied unchanged.
				if (dataAccess.GetData(index: 6, ref guidString))
				{
					shellExtruded.Id = guidString.Value;
				}

				GH_Integer structuralFunction = null;
				// The integers at indices 7 to 9 map to the same three properties as Basic's
				// indices 8 to 10.
				if (dataAccess.GetData(index: 7, ref structuralFunction))
				{
					shellExtruded.StructuralFunction = structuralFunction.Value;
				}

				GH_Integer positionCategory = null;
				if (dataAccess.GetData(index: 8, ref positionCategory))
				{
					shellExtruded.PositionCategory = positionCategory.Value;
				}

				GH_Integer renovationStatus = null;
				if (dataAccess.GetData(index: 9, ref renovationStatus))
				{
					shellExtruded.RenovationStatus = renovationStatus.Value;
				}

				AC_PropertySettings propertySettings = null;
				// Property settings at index 10 are this state's last input.
				if (dataAccess.GetData(index: 10, ref propertySettings))
				{
					shellExtruded.PropertySettings = propertySettings.Value;
				}

				// One settings object goes to output 0 per solve, whether or not any inputs were
				// supplied.
				dataAccess.SetData(0, shellExtruded);
			}
		}
	}
}
