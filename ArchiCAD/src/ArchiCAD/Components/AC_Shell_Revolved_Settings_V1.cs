/*
 * Builds a revolved-shell settings object from optional Grasshopper inputs, in one of two modes: a
 * basic mode driven by a building material and a thickness, and a composite mode driven by a
 * composite attribute. Each nested sub-component registers its inputs and its single output in its
 * constructor, then fills a new Shell_Revolved in SolveInstance from whichever inputs carry data.
 * The outer class adds a context submenu whose handlers call SwitchToState to change the active
 * sub-component. It also writes a version tag before the base serialization and reads past it when
 * loading.
 */
using System;
using System.Drawing;
using System.Linq;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

// ReSharper disable once CheckNamespace
namespace ArchiCAD.Components
{
	/// <summary>
	/// Obsolete together with hidden exposure keeps the class loadable from existing definitions
	/// while keeping it off the component ribbon.
	/// </summary>
	[Obsolete]
	public sealed class AC_Shell_Revolved_Settings_V1 : AC_StructuralSettingsComponent
	{
		/// <summary>
		/// Version tag stored under the key used in Write and Read. It is set once, to 1.0.0, in
		/// the constructor, and Read never compares the stored value against it.
		/// </summary>
		private readonly GH_Version mVersion;

		protected override Bitmap Icon => ImageResources.Settings_RevolvedShell_General;

		/// <summary>
		/// Grasshopper finds saved component instances by this GUID, so changing it would stop
		/// existing definitions from resolving to this class.
		/// </summary>
		public override Guid ComponentGuid => new Guid("{91155F3E-241E-41C7-B2D6-4D20BDB3FAC1}");
		public override GH_Exposure Exposure => GH_Exposure.hidden;

		/// <summary>
		/// The last base argument is the nested Composite type. The display strings come from the
		/// shared resource table.
		/// </summary>
		public AC_Shell_Revolved_Settings_V1() : base(Resources.Resources.AC_Shell_Revolved_Settings_Comp_Name,
													  Resources.Resources.AC_Shell_Revolved_Settings_Comp_NickName,
													  Resources.Resources.AC_Shell_Revolved_Settings_Comp_General_Description,
													  Resources.Resources.AC_ARCHICAD,
													  Resources.Resources.AC_Settings,
													  typeof(Composite))
		{
			mVersion = new GH_Version(1, 0, 0);
		}

		/// <summary>
		/// Menu handler registered in AppendAdditionalComponentMenuItems. It passes the same
		/// structure label as the composite handler, so the two states differ only in the
		/// sub-component type they select.
		/// </summary>
		private void OnBasicRevShellClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Basic), Resources.Resources.AC_Shell_Revolved_Settings_Comp_Structure, false);
		}

		private void OnCompositeRevShellClicked(object sender, EventArgs args)
		{
			SwitchToState(typeof(Composite), Resources.Resources.AC_Shell_Revolved_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Adds a submenu with the two structure modes between separators, so it sits apart from
		/// the base items. Each entry's checkmark comes from a type test on
		/// StateManager.ActiveState, so at most one of the two can be checked at a time.
		/// </summary>
		protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);
			Menu_AppendSeparator(menu);
			System.Windows.Forms.ToolStripMenuItem item = Menu_AppendItem(menu, Resources.Resources.AC_Shell_Revolved_Settings_Comp_ContextMenu, null);
			Menu_AppendItem(item.DropDown, Resources.Resources.AC_Shell_Revolved_Settings_Comp_ContextMenu_Basic, OnBasicRevShellClicked, ImageResources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is Basic);
			Menu_AppendItem(item.DropDown, Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name, OnCompositeRevShellClicked, ImageResources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is Composite);
			Menu_AppendSeparator(menu);
		}

		#region (De)Serialization

		/// <summary>
		/// The result of GetVersion is discarded, so the stored version never affects how loading
		/// proceeds. The call only needs to survive. Data written without this key makes it throw
		/// NullReferenceException, which is caught so that base.Read still runs.
		/// </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				reader.GetVersion("AC_RevShellSettingsComponent");
			}
			catch (NullReferenceException)
			{
				//Migration from prior version
			}

			return base.Read(reader);
		}

		/// <summary>
		/// The key must match the one queried in Read. The version entry is written before the base
		/// state.
		/// </summary>
		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			writer.SetVersion("AC_RevShellSettingsComponent", mVersion);
			return base.Write(writer);
		}

		#endregion

		/// <summary>
		/// Basic mode takes eleven optional inputs and returns one settings output. Registration
		/// order fixes the index that SolveInstance passes to GetData. Inserting or reordering a
		/// RegisterInputParam call therefore shifts every later index and breaks the casts on
		/// InputParams.
		/// </summary>
		private sealed class Basic : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Description;
			public override Guid Guid => new Guid("{5A7BE49E-08CE-42F3-BC6F-200C542BA0D4}");
			public override Bitmap Icon => ImageResources.Settings_RevolvedShell_Basic;
			public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_Name;
			public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_NickName;

			public Basic(Guid parentGuid) : base(parentGuid)
			{
				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.BuildingMaterial
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam1_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam2_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Boolean
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam3_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam3_Description,
					Optional = true
				});

				// Inputs 3 and 4 are angle parameters that start in degrees. The user can switch
				// them to radians from the parameter menu, which is why SolveInstance reads
				// UseDegrees at solve time instead of assuming degrees.
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam4_Description,
					AngleParameter = true,
					UseDegrees = true,
					Optional = true
				});
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam5_Description,
					AngleParameter = true,
					UseDegrees = true,
					Optional = true
				});

				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_IParam6_Description,
					Optional = true
				});

				// Inputs 6 to 10 are the same shared fields that Composite registers. Here they
				// sit one index higher because Basic has both material and thickness, where
				// Composite has only the composite attribute.
				RegisterInputParam(new Param_String
				{
					Name = Resources.Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_Position_Name,
					NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
					Optional = true
				});

				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Shell_Revolved
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Basic_OParam1_Description
				});
			}

			/// <summary>
			/// Starts from a new element marked as the basic structure. It copies each input only
			/// when GetData returns true, so an unconnected or empty optional input leaves that
			/// property at whatever value the new Shell_Revolved holds. Composite is never set on
			/// this path.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				ArchiCAD.Model.Settings.Shell_Revolved element = new ArchiCAD.Model.Settings.Shell_Revolved
				{
					ModelType = Base.AC_Elem_Structure.AC_Basic
				};
				// Attribute inputs arrive wrapped in Ref, and the assigned model object is taken
				// from its Value.
				Ref<ArchiCAD.Model.Attributes.BuildingMaterial> value = null;
				if (dataAccess.GetData(0, ref value))
				{
					element.BuildingMaterial = value.Value;
				}

				GH_Number thickness = null;
				if (dataAccess.GetData(1, ref thickness))
				{
					element.Thickness = thickness.Value;
				}

				GH_Boolean flipped = null;
				if (dataAccess.GetData(2, ref flipped))
				{
					element.Flipped = flipped.Value;
				}

				GH_Number rAngle = null;
				if (dataAccess.GetData(3, ref rAngle))
				{
					// The cast relies on input 3 having been registered as a Param_Number. For
					// example, 90 with UseDegrees true becomes RhinoMath.ToRadians(90) ≈ 1.5708.
					// With UseDegrees false, the same 90 is stored unchanged as radians.
					double revAng = ((Param_Number)InputParams[3]).UseDegrees
						? RhinoMath.ToRadians(rAngle.Value)
						: rAngle.Value;

					element.RevAng = revAng;
				}

				GH_Number mAngle = null;
				if (dataAccess.GetData(4, ref mAngle))
				{
					// Same conversion as the revolution angle, applied to input 4. For example, 45
					// degrees becomes ≈ 0.7854 when stored in DistortionAng.
					double distAng = ((Param_Number)InputParams[4]).UseDegrees
						? RhinoMath.ToRadians(mAngle.Value)
						: mAngle.Value;

					element.DistortionAng = distAng;
				}

				Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(5, ref layer))
				{
					element.Layer = layer.Value;
				}

				GH_String id = null;
				if (dataAccess.GetData(6, ref id))
				{
					element.Id = id.Value;
				}

				GH_Integer structuralFunction = null;
				if (dataAccess.GetData(7, ref structuralFunction))
				{
					// The integer inputs are copied as given, with no range check here.
					element.StructuralFunction = structuralFunction.Value;
				}

				GH_Integer position = null;
				if (dataAccess.GetData(8, ref position))
				{
					element.PositionCategory = position.Value;
				}

				GH_Integer renStat = null;
				if (dataAccess.GetData(9, ref renStat))
				{
					element.RenovationStatus = renStat.Value;
				}

				AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(10, ref propertySettings))
				{
					element.PropertySettings = propertySettings.Value;
				}

				// Index 0 is the only output registered in the constructor.
				dataAccess.SetData(0, element);
			}
		}

		/// <summary>
		/// Composite mode mirrors Basic, but one composite attribute replaces the building material
		/// and thickness. That leaves ten inputs, and from the flip input onward every index is one
		/// lower than in Basic.
		/// </summary>
		private sealed class Composite : AC_SubComponent
		{
			public override string Description => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Description;
			public override Guid Guid => new Guid("{AC1A52F8-B95A-43A7-86EC-4F1CA6181219}");
			public override Bitmap Icon => ImageResources.Settings_RevolvedShell_Composite;
			public override string Name => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_Name;
			public override string NickName => Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_NickName;

			public Composite(Guid parentGuid) : base(parentGuid)
			{
				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Composite
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam1_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Boolean
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam2_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam2_Description,
					Optional = true
				});


				// Inputs 2 and 3 are the degree-based angle parameters in this mode. They match
				// Basic's inputs 3 and 4.
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam3_Description,
					AngleParameter = true,
					UseDegrees = true,
					Optional = true
				});
				RegisterInputParam(new Param_Number
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam4_Description,
					AngleParameter = true,
					UseDegrees = true,
					Optional = true
				});

				RegisterInputParam(new ArchiCAD.PersistentParameters.Attributes.Layer
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_IParam5_Description,
					Optional = true
				});

				RegisterInputParam(new Param_String
				{
					Name = Resources.Resources.AC_Settings_Comp_ID_Name,
					NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_Position_Name,
					NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
					Optional = true
				});

				RegisterInputParam(new Param_Integer
				{
					Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
					Optional = true
				});

				RegisterInputParam(new PersistentParams.AC_Property_Settings
				{
					Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				RegisterOutputParam(new ArchiCAD.PersistentParameters.Settings.Shell_Revolved
				{
					Name = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Name,
					NickName = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_NickName,
					Description = Resources.Resources.AC_Shell_Revolved_Settings_Comp_Composite_OParam1_Description
				});
			}

			/// <summary>
			/// Starts from a new element marked as the composite structure. BuildingMaterial and
			/// Thickness are never set on this path. Every other property is copied only when its
			/// input carries data.
			/// </summary>
			public override void SolveInstance(IGH_DataAccess dataAccess)
			{
				ArchiCAD.Model.Settings.Shell_Revolved element = new ArchiCAD.Model.Settings.Shell_Revolved
				{
					ModelType = Base.AC_Elem_Structure.AC_Composite
				};
				Ref<ArchiCAD.Model.Attributes.Composite> composite = null;
				if (dataAccess.GetData(0, ref composite))
				{
					element.Composite = composite.Value;
				}

				GH_Boolean flipped = null;
				if (dataAccess.GetData(1, ref flipped))
				{
					element.Flipped = flipped.Value;
				}

				GH_Number rAngle = null;
				if (dataAccess.GetData(2, ref rAngle))
				{
					// The index in the cast has to equal the GetData index, 2 here against 3 in
					// Basic. Otherwise UseDegrees would be read from the wrong parameter, or the
					// cast would fail on a non-number input. For example, 180 degrees becomes π ≈
					// 3.1416.
					double revAng = ((Param_Number)InputParams[2]).UseDegrees
						? RhinoMath.ToRadians(rAngle.Value)
						: rAngle.Value;

					element.RevAng = revAng;
				}

				GH_Number mAngle = null;
				if (dataAccess.GetData(3, ref mAngle))
				{
					// Input 3 here is the distortion angle. For example, 30 degrees becomes ≈
					// 0.5236 radians when UseDegrees is set.
					double distAng = ((Param_Number)InputParams[3]).UseDegrees
						? RhinoMath.ToRadians(mAngle.Value)
						: mAngle.Value;

					element.DistortionAng = distAng;
				}

				Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
				if (dataAccess.GetData(4, ref layer))
				{
					element.Layer = layer.Value;
				}

				GH_String id = null;
				if (dataAccess.GetData(5, ref id))
				{
					element.Id = id.Value;
				}

				GH_Integer structuralFunction = null;
				if (dataAccess.GetData(6, ref structuralFunction))
				{
					element.StructuralFunction = structuralFunction.Value;
				}

				GH_Integer position = null;
				if (dataAccess.GetData(7, ref position))
				{
					element.PositionCategory = position.Value;
				}

				GH_Integer renStat = null;
				if (dataAccess.GetData(8, ref renStat))
				{
					element.RenovationStatus = renStat.Value;
				}

				AC_PropertySettings propertySettings = null;
				if (dataAccess.GetData(9, ref propertySettings))
				{
					// PropertySettings comes from input 9 in this mode, against input 10 in Basic.
					element.PropertySettings = propertySettings.Value;
				}

				// The element goes to the single output at index 0, even when no input carried
				// data. In that case it holds only its model type.
				dataAccess.SetData(0, element);
			}
		}
	}
}
