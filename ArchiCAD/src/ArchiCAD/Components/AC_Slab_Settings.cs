/*
 * Builds slab settings for a Grasshopper canvas from optional inputs. There are two input layouts,
 * and a context menu swaps between them by calling SwitchToState. The Basic layout takes a
 * building material and a thickness. The Composite layout takes a composite structure and has no
 * thickness input. Each layout's SolveInstance starts from a fresh Slab settings object, stamps
 * the slab type, copies over only the inputs that delivered a value, and puts the object on its
 * single output. Read and Write wrap the base class serialization with a version entry stored
 * under this component's own key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino;

using ARC = ArchiCAD.Resources;

using ArchiCAD.Base;
using ArchiCAD.Model;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
	/// <summary>
	/// Holds no per-instance data beyond the version. Inputs, outputs and solving are handled by
	/// whichever nested layout class the base StateManager has active.
	/// </summary>
	public sealed class AC_Slab_Settings
		: AC_StructuralSettingsComponent
	{
		/// <summary>
		/// Version written into saved documents by Write. Read fetches the stored version but does
		/// not compare it with this value.
		/// </summary>
		private readonly GH_Version mVersion;

		public override Guid ComponentGuid
		{
			get
			{
				// Grasshopper matches saved and pasted components by this GUID, so it must stay
				// constant for existing documents to load into this class.
				return new Guid ("{949BBA86-A388-41E0-8AEC-07C74AF10CA8}");
			}
		}

		protected override Bitmap Icon
		{
			get
			{
				return ARC.ImageResources.Settings_Slab_General;
			}
		}

		public AC_Slab_Settings ()
			: base (
				ARC.Resources.AC_Slab_Settings_Comp_Name,
				ARC.Resources.AC_Slab_Settings_Comp_NickName,
				ARC.Resources.AC_Slab_Settings_Comp_Description,
				ARC.Resources.AC_ARCHICAD,
				ARC.Resources.AC_Settings,
				typeof (Composite)
			)
		{
			// Set once here and only read in Write, so every save stamps 2.0.0 whatever version
			// the file was loaded from.
			this.mVersion = new GH_Version (2, 0, 0);
		}

		/// <summary>
		/// Menu handler that switches the component to the Basic input layout. The same resource
		/// string is passed as the structure label for both layouts.
		/// </summary>
		private void OnBasicSlabClicked (object sender, EventArgs args)
		{
			SwitchToState (typeof (Basic), ARC.Resources.AC_Slab_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Menu handler that switches to the Composite layout. It mirrors OnBasicSlabClicked and
		/// differs only in the state type passed.
		/// </summary>
		private void OnCompositeSlabClicked (object sender, EventArgs args)
		{
			SwitchToState (typeof (Composite), ARC.Resources.AC_Slab_Settings_Comp_Structure, false);
		}

		/// <summary>
		/// Adds a submenu, framed by separators, with one item per layout. Each item's check mark
		/// is recomputed from StateManager.ActiveState every time the menu is built, so it reflects
		/// the current layout.
		/// </summary>
		protected override void AppendAdditionalComponentMenuItems (ToolStripDropDown menu)
		{
			GH_DocumentObject.Menu_AppendSeparator (menu);

			ToolStripMenuItem StructureMenu = GH_DocumentObject.Menu_AppendItem (menu, ARC.Resources.AC_Slab_Settings_Comp_ContextMenu);
			// The fifth argument enables the item and the sixth checks it. Only the item matching
			// the active state type is checked.
			GH_DocumentObject.Menu_AppendItem (StructureMenu.DropDown, ARC.Resources.AC_Slab_Settings_Comp_ContextMenu_Basic, OnBasicSlabClicked, ARC.ImageResources.Settings_Slab_ContextMenu_Basic, true, (StateManager.ActiveState is Basic));
			GH_DocumentObject.Menu_AppendItem (StructureMenu.DropDown, ARC.Resources.AC_Slab_Settings_Comp_ContextMenu_Composite, OnCompositeSlabClicked, ARC.ImageResources.Settings_Slab_ContextMenu_Composite, true, (StateManager.ActiveState is Composite));

			GH_DocumentObject.Menu_AppendSeparator (menu);
		}

		/// <summary>
		/// Reads the version entry before handing off to base.Read. The returned value is
		/// discarded, so loading behaves the same whatever version was stored.
		/// </summary>
		public override bool Read (GH_IReader reader)
		{
			try {
				// Any NullReferenceException from this lookup is caught and ignored, so base.Read
				// still runs when fetching the version fails that way.
				reader.GetVersion ("AC_SlabSettingsComponent");
			}
			catch (NullReferenceException) {
			}

			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			// Writes the version under the same key that Read looks up, then lets the base class
			// persist the rest. The result of base.Write is returned unchanged.
			writer.SetVersion ("AC_SlabSettingsComponent", this.mVersion);
			return base.Write (writer);
		}

		/// <summary>
		/// Input layout for a single-material slab. Its inputs are, in order: material, thickness,
		/// edge angle, reference plane, layer, story, ID, structural function, position, renovation
		/// status, property settings. SolveInstance reads them by these positions 0 to 10.
		/// </summary>
		private sealed class Basic
			: AC_SubComponent
		{
			public override Guid Guid
			{
				get
				{
					return new Guid ("{93688184-3435-4192-8CB3-944FEB41AE5D}");
				}
			}

			public override Bitmap Icon
			{
				get
				{
					return ARC.ImageResources.Settings_Slab_Basic;
				}
			}

			public override string Name
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Basic_Name;
				}
			}

			public override string NickName
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Basic_NickName;
				}
			}

			public override string Description
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Basic_Description;
				}
			}

			public Basic (Guid parentGuid)
				: base (parentGuid)
			{
				// Registration order fixes the input indices used by SolveInstance, so inserting
				// or reordering a registration here shifts every later GetData index.
				RegisterInputParam (new BuildingMaterial {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam1_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam1_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam1_Description,
					Optional = true
				});

				// Thickness input at index 1. It exists only in this layout, which is why the
				// Composite layout's indices are one lower from the edge angle on.
				var param = new Param_Number {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam2_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam2_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam2_Description,
					Optional = true,
				};

				RegisterInputParam (param);

				// Edge angle input at index 2. Because AngleParameter is set, the degrees/radians
				// choice belongs to the parameter, and SolveInstance checks it on every solve.
				param = new Param_Number {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam3_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam3_Description,
					Optional = true,
					AngleParameter = true,
					UseDegrees = true
				};

				RegisterInputParam (param);

				// Reference plane location at index 2 + 1 = 3, taken as a raw integer and copied
				// to ReferencePlane without range checks.
				var intParam = new Param_Integer {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam4_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam4_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam4_Description,
					Optional = true
				};

				RegisterInputParam (intParam);

				RegisterInputParam (new Layer {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam5_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam5_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_IParam5_Description,
					Optional = true
				});

				RegisterInputParam (new Story {
					Name = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
					NickName = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
					Description = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_Slab_Description,
					Optional = true
				});

				var param_ID = new Param_String {
					Name = ARC.Resources.AC_Settings_Comp_ID_Name,
					NickName = ARC.Resources.AC_Settings_Comp_ID_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_ID_Description,
					Optional = true
				};

				RegisterInputParam (param_ID);

				var intParam_structFunc = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = ARC.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_StructuralFunction_Description,
					Optional = true
				};

				RegisterInputParam (intParam_structFunc);

				var intParam_pos = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_Position_Name,
					NickName = ARC.Resources.AC_Settings_Comp_Position_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Position_Description,
					Optional = true
				};

				RegisterInputParam (intParam_pos);

				var intParam_renStatus = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = ARC.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_RenovationStatus_Description,
					Optional = true
				};
				RegisterInputParam (intParam_renStatus);

				RegisterInputParam (new PersistentParams.AC_Property_Settings {
					Name = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				// The only output, at index 0, which both SolveInstance methods fill with the
				// settings object.
				RegisterOutputParam (new ArchiCAD.PersistentParameters.Settings.Slab {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Basic_OParam1_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Basic_OParam1_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Basic_OParam1_Description
				});
			}

			/// <summary>
			/// Every input is optional. GetData returns false when an input supplies nothing, and
			/// that property then keeps whatever the new Slab object starts with. Unconnected
			/// inputs therefore leave settings untouched rather than clearing them.
			/// </summary>
			public override void SolveInstance (IGH_DataAccess dataAccess)
			{
				var output = new ArchiCAD.Model.Settings.Slab ();
				// Stamped before any inputs are read, so the output identifies the layout it came
				// from even when no inputs are connected.
				output.SlabType = AC_Elem_Structure.AC_Basic;

				Ref<ArchiCAD.Model.Attributes.BuildingMaterial> buildingMaterial = null;

				if (dataAccess.GetData (0, ref buildingMaterial)) {
					output.BuildingMaterial = buildingMaterial.Value;
				}

				GH_Number param_thickness = null;

				if (dataAccess.GetData (1, ref param_thickness)) {
					output.Thickness = param_thickness.Value;
				}

				GH_Number param_edgeAngle = null;

				if (dataAccess.GetData (2, ref param_edgeAngle)) {
					// The flag is read from the live parameter, so a change to the degree setting
					// applies on the next solve. With UseDegrees on, an input of 45 becomes 45 × π
					// / 180 ≈ 0.7854 radians. With it off, 0.7854 is passed through as is.
					var angle = ((Param_Number) InputParams [2]).UseDegrees ? RhinoMath.ToRadians (param_edgeAngle.Value) : param_edgeAngle.Value;
					output.EdgeAngle = angle;
				}

				GH_Integer param_refPlaneLocation = null;

				if (dataAccess.GetData (3, ref param_refPlaneLocation)) {
					// Reference plane, structural function, position and renovation status are
					// copied as plain integers. Validating their ranges is left to whatever
					// consumes the settings.
					output.ReferencePlane = param_refPlaneLocation.Value;
				}

				Ref<ArchiCAD.Model.Attributes.Layer> param_layer = null;

				if (dataAccess.GetData (4, ref param_layer)) {
					output.Layer = param_layer.Value;
				}

				Ref<ArchiCAD.Model.Viewpoints.Story> param_story = null;

				if (dataAccess.GetData (5, ref param_story)) {
					output.HomeStory = param_story.Value;
				}

				GH_String param_id = null;

				if (dataAccess.GetData (6, ref param_id)) {
					output.Id = param_id.Value;
				}

				GH_Integer param_structFunc = null;

				if (dataAccess.GetData (7, ref param_structFunc)) {
					output.StructuralFunction = param_structFunc.Value;
				}

				GH_Integer param_position = null;

				if (dataAccess.GetData (8, ref param_position)) {
					output.PositionCategory = param_position.Value;
				}

				GH_Integer param_renStatus = null;

				if (dataAccess.GetData (9, ref param_renStatus)) {
					output.RenovationStatus = param_renStatus.Value;
				}

				AC_PropertySettings param_props = null;

				if (dataAccess.GetData (10, ref param_props)) {
					output.PropertySettings = param_props.Value;
				}

				// Written once per solve, after all optional inputs have been applied.
				dataAccess.SetData (0, output);
			}
		}

		/// <summary>
		/// Input layout for a layered slab. It matches Basic except that input 0 is a composite
		/// structure and there is no thickness input, so the edge angle through property settings
		/// sit at indices 1 to 9.
		/// </summary>
		private sealed class Composite
			: AC_SubComponent
		{
			public override Guid Guid
			{
				get
				{
					return new Guid ("{3737A325-03F1-4653-9641-D10679D7B67D}");
				}
			}

			public override Bitmap Icon
			{
				get
				{
					return ARC.ImageResources.Settings_Slab_Composite;
				}
			}

			public override string Name
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Composite_Name;
				}
			}

			public override string NickName
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Composite_NickName;
				}
			}

			public override string Description
			{
				get
				{
					return ARC.Resources.AC_Slab_Settings_Comp_Composite_Description;
				}
			}

			public Composite (Guid parentGuid)
				: base (parentGuid)
			{
				// As in Basic, registration order defines the indices in this class's
				// SolveInstance, and the two lists must be kept in step.
				RegisterInputParam (new ArchiCAD.PersistentParameters.Attributes.Composite {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam1_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam1_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam1_Description,
					Optional = true
				});

				// Edge angle at index 1 here, configured with degree input exactly as in Basic.
				var param = new Param_Number {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam2_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Description,
					Optional = true,
					AngleParameter = true,
					UseDegrees = true
				};

				RegisterInputParam (param);

				var intParam = new Param_Integer {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam3_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam3_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam3_Description,
					Optional = true
				};

				RegisterInputParam (intParam);

				RegisterInputParam (new Layer {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam4_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam4_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Composite_IParam4_Description,
					Optional = true
				});

				RegisterInputParam (new Story {
					Name = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
					NickName = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
					Description = ARC.Resources.AC_Elem_Settings_Comp_StoryItem_Slab_Description,
					Optional = true
				});

				var param_ID = new Param_String {
					Name = ARC.Resources.AC_Settings_Comp_ID_Name,
					NickName = ARC.Resources.AC_Settings_Comp_ID_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_ID_Description,
					Optional = true
				};

				RegisterInputParam (param_ID);

				var intParam_structFunc = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_StructuralFunction_Name,
					NickName = ARC.Resources.AC_Settings_Comp_StructuralFunction_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_StructuralFunction_Description,
					Optional = true
				};

				RegisterInputParam (intParam_structFunc);

				var intParam_pos = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_Position_Name,
					NickName = ARC.Resources.AC_Settings_Comp_Position_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Position_Description,
					Optional = true
				};

				RegisterInputParam (intParam_pos);

				var intParam_renStatus = new Param_Integer {
					Name = ARC.Resources.AC_Settings_Comp_RenovationStatus_Name,
					NickName = ARC.Resources.AC_Settings_Comp_RenovationStatus_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_RenovationStatus_Description,
					Optional = true
				};
				RegisterInputParam (intParam_renStatus);

				RegisterInputParam (new PersistentParams.AC_Property_Settings {
					Name = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
					NickName = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
					Description = ARC.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
					Optional = true
				});

				// Same output parameter type as Basic, so downstream components get one Slab
				// settings type and tell the layouts apart by SlabType.
				RegisterOutputParam (new ArchiCAD.PersistentParameters.Settings.Slab {
					Name = ARC.Resources.AC_Slab_Settings_Comp_Composite_OParam1_Name,
					NickName = ARC.Resources.AC_Slab_Settings_Comp_Composite_OParam1_NickName,
					Description = ARC.Resources.AC_Slab_Settings_Comp_Composite_OParam1_Description
				});
			}

			/// <summary>
			/// Follows the same pattern as Basic.SolveInstance with indices shifted down by one
			/// after input 0. No thickness is set, so Thickness stays at the Slab object's initial
			/// value.
			/// </summary>
			public override void SolveInstance (IGH_DataAccess dataAccess)
			{
				var output = new ArchiCAD.Model.Settings.Slab ();
				// Marks the settings as composite so consumers use the Composite property rather
				// than BuildingMaterial and Thickness.
				output.SlabType = AC_Elem_Structure.AC_Composite;

				Ref<ArchiCAD.Model.Attributes.Composite> composite = null;

				if (dataAccess.GetData (0, ref composite)) {
					output.Composite = composite.Value;
				}

				GH_Number param_edgeAngle = null;

				if (dataAccess.GetData (1, ref param_edgeAngle)) {
					// Casts InputParams[1], which must be the edge angle Param_Number registered
					// second in the constructor. The conversion is the same as Basic's: 90 degrees
					// becomes about 1.5708 radians.
					var angle = ((Param_Number) InputParams [1]).UseDegrees ? RhinoMath.ToRadians (param_edgeAngle.Value) : param_edgeAngle.Value;
					output.EdgeAngle = angle;
				}

				GH_Integer param_refPlaneLocation = null;

				if (dataAccess.GetData (2, ref param_refPlaneLocation)) {
					output.ReferencePlane = param_refPlaneLocation.Value;
				}

				Ref<ArchiCAD.Model.Attributes.Layer> param_layer = null;

				if (dataAccess.GetData (3, ref param_layer)) {
					output.Layer = param_layer.Value;
				}

				Ref<ArchiCAD.Model.Viewpoints.Story> param_story = null;

				if (dataAccess.GetData (4, ref param_story)) {
					output.HomeStory = param_story.Value;
				}

				GH_String param_id = null;

				if (dataAccess.GetData (5, ref param_id)) {
					output.Id = param_id.Value;
				}

				GH_Integer param_structFunc = null;

				if (dataAccess.GetData (6, ref param_structFunc)) {
					output.StructuralFunction = param_structFunc.Value;
				}

				GH_Integer param_position = null;

				if (dataAccess.GetData (7, ref param_position)) {
					output.PositionCategory = param_position.Value;
				}

				GH_Integer param_renStatus = null;

				if (dataAccess.GetData (8, ref param_renStatus)) {
					output.RenovationStatus = param_renStatus.Value;
				}

				AC_PropertySettings param_props = null;

				if (dataAccess.GetData (9, ref param_props)) {
					output.PropertySettings = param_props.Value;
				}

				// The output carries the composite slab type, the composite structure if given,
				// and any other inputs that supplied data.
				dataAccess.SetData (0, output);
			}
		}
	}
}
