/*
 * Builds the settings for an ARCHICAD slab whose StructureType is Basic, as a Grasshopper
 * sub-component. The constructor registers ten optional inputs and one slab-settings output.
 * SolveInstance reads those inputs by their position, checks each value that is supplied and
 * copies it into a new SlabSettings. Inputs left without data keep the SlabSettings defaults.
 * Property settings are built in two layers: the whole PropertySettings input first, then the
 * single ID, structural function, position and renovation inputs on top. Any rejected value throws
 * before SetData, so the output is written only when every supplied input passes.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using ResourcesMan=PelbeRen.Resources.Resources;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace PelbeRen
{
	/// <summary>
	/// SolveInstance reads inputs by the position given by the order of the RegisterInputParam
	/// calls here. Reordering, inserting or removing a call therefore shifts every index used
	/// there.
	/// </summary>
	internal sealed class AC_BasicSlab : AC_SubComponent
	{
		public override Guid
		Guid
		{
			// Grasshopper uses this Guid to find the component in saved definitions, so it must
			// stay constant and differ from the composite slab component's Guid.
			get {
				return new Guid("{A0F06EFF-9127-44AF-AC47-342DE675EAD6}");
			}
		}

		public override Bitmap
		Icon
		{
			get {
				return ResourcesMan.Settings_Slab_Basic;
			}
		}

		public override string
		Name
		{
			get {
				return ResourcesMan.AC_BasicSlab_Name_Slab_Settings_Basic;
			}
		}

		public override string
		NickName
		{
			get {
				return ResourcesMan.AC_BasicSlab_NickName_SlabSetB;
			}
		}

		public override string
		Description
		{
			get {
				return ResourcesMan.AC_BasicSlab_Description_Define_Settings_of_ARCHICAD_Basic_Slab;
			}
		}

		public AC_BasicSlab ()
		{
			// Input 0. It is optional, like every input here, so leaving it empty keeps the
			// default material rather than failing the solve.
			RegisterInputParam (new AC_BuildingMaterialPersistentParam {
				Name = ResourcesMan.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
				NickName = ResourcesMan.AC_RectangularColumn_AC_RectangularColumn_BM,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Building_Material_of_ARCHICAD_Wall,
				Optional = true
			});

			// Input 1. SolveInstance reads it as a GH_Number and rejects only negative values.
			Param_Number thickness = new Param_Number {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Thickness,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Th,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Thickness_of_ARCHICAD_Slab,
				Optional = true
			};
			RegisterInputParam (thickness);

			// Input 2, the edge angle, checked in degrees against the range 1 to 179.
			Param_Number edgeAngle = new Param_Number {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Edge_Angle,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_EA,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Edge_Angle_of_ARCHICAD_Slab,
				Optional = true
			};
			// These flags only set the starting mode. SolveInstance reads UseDegrees at solve time
			// and converts radians to degrees before the range check, so it does not assume
			// degrees.
			edgeAngle.AngleParameter = true;
			edgeAngle.UseDegrees = true;
			RegisterInputParam (edgeAngle);

			// Input 3. SolveInstance reads it as a GH_Integer and accepts only 0 or 1.
			Param_Number referencePlane = new Param_Number {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Reference_Plane,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_RP,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_,
				Optional = true
			};
			RegisterInputParam (referencePlane);

			// Input 4. At solve time the layer must also be valid, not hidden and not locked in
			// ARCHICAD.
			RegisterInputParam (new AC_LayerPersistentParam {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Layer,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Ly,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_The_resulting_ARCHICAD_Slab_will_be_generated_onto_this_Layer,
				Optional = true
			});

			// add property settings parameters
			Param_String propertyID = new Param_String {
				Name = ResourcesMan.PropertySettings_InputParam_ID_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_ID_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_ID_Description,
				Optional = true
			};
			// Inputs 5 to 8 each override one field of the property settings. The three integer
			// inputs each accept only 0, 1 or 2.
			RegisterInputParam (propertyID);

			// Structural function
			Param_Integer propertyStructuralFunct = new Param_Integer {
				Name = ResourcesMan.PropertySettings_InputParam_Structural_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_Structural_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_Structural_Description,
				Optional = true
			};
			RegisterInputParam (propertyStructuralFunct);

			// Position
			Param_Integer propertyPosition = new Param_Integer {
				Name = ResourcesMan.PropertySettings_InputParam_Position_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_Position_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_Position_Description,
				Optional = true
			};
			RegisterInputParam (propertyPosition);

			// Renovation status
			Param_Integer propertyRenovation = new Param_Integer {
				Name = ResourcesMan.PropertySettings_InputParam_Renovation_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_Renovation_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_Renovation_Description,
				Optional = true
			};
			// Input 8. The PropertySettingsParameter registered next becomes input 9, which
			// SolveInstance reads before inputs 5 to 8.
			RegisterInputParam (propertyRenovation);

			// additional PropertySettings parameter which accepts Property Settigns via an input parameter (optimizable for performance by bypassing other property settings inputs)
			RegisterInputParam (new PropertySettingsParameter {
				Name = ResourcesMan.PropertySettingsParameter_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_Property_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_Property_Description,
				Optional = true
			});

			// The only output, index 0. It carries the AC_SlabSettings wrapper built at the end of
			// SolveInstance.
			RegisterOutputParam (new AC_SlabSettingsParam {
				Name = ResourcesMan.AC_SlabSettings_TypeDescription_Slab_Settings,
				NickName = ResourcesMan.AC_SlabSettingsComponent_FullNamesChanged_S,
				Description = ResourcesMan.AC_SlabSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab_Settings
			});
		}

		public override void
		SolveInstance (IGH_DataAccess DA)
		{
			// A new object is made on every solve, so values from an earlier solve cannot carry
			// over.
			SlabSettings slabSettings = new SlabSettings ();
			slabSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Basic;

			AC_BuildingMaterial buildingMaterial = null;
			// GetData returns false when the optional input has no data, which leaves
			// BuildingMaterial unset. A material that is supplied but not valid stops the solve
			// instead of being skipped.
			if (DA.GetData (0, ref buildingMaterial)) {
				if (buildingMaterial.Value.IsValid) {
					slabSettings.BuildingMaterial = buildingMaterial.Value;
				} else {
					throw new Exception (ResourcesMan.Missing_Attribute_Settings_Warning_Building_Material);
				}
			}

			GH_Number thicknessValue = null;
			if (DA.GetData (1, ref thicknessValue)) {
				// Only negative values fail, so a thickness of 0 passes. The value goes through
				// Utility.Geometry.Convert_ToAC before it is stored.
				if (thicknessValue.Value < 0.0) {
					throw new Exception (ResourcesMan.AC_BasicSlab_SolveInstance_Invalid_Thickness_value__Must_be_positive_);
				}

				slabSettings.Thickness = Utility.Geometry.Convert_ToAC (thicknessValue.Value);
			}

			GH_Number edgeAngleValue = null;
			if (DA.GetData (2, ref edgeAngleValue)) {
				// The check works in degrees whatever the input mode. In degree mode an input of
				// 90 is used as is; in radian mode an input of 0.5 becomes about 28.65. Both ends,
				// 1 and 179, are accepted, and EdgeAngle is stored back in radians, so 90 degrees
				// is kept as about 1.5708.
				double angleValue = ((Param_Number)InputParams [2]).UseDegrees ? edgeAngleValue.Value : RhinoMath.ToDegrees (edgeAngleValue.Value);
				if ((angleValue < 1.0) || (angleValue > 179.0)) {
					throw new Exception (ResourcesMan.AC_BasicSlab_SolveInstance_Invalid_Edge_Angle_value__All_values_must_be_in_range__1_179__);
				}

				slabSettings.EdgeAngle = RhinoMath.ToRadians (angleValue);
			}

			GH_Integer referencePlaneValue = null;
			if (DA.GetData (3, ref referencePlaneValue)) {
				// Only 0 and 1 pass; a value such as 2 or -1 throws.
				if ((referencePlaneValue.Value != 0) && (referencePlaneValue.Value != 1)) {
					throw new Exception (ResourcesMan.AC_BasicSlab_SolveInstance_Invalid_Reference_Plane_value__It_must_be_0_or_1_);
				}

				slabSettings.ReferencePlane = referencePlaneValue.Value;
			}

			AC_Layer layer = null;
			if (DA.GetData (4, ref layer)) {
				// The checks run in the order valid, hidden, locked, so a layer that is both
				// hidden and locked reports the hidden message.
				if (layer.Value.IsValid) {
					if (layer.Value.IsHidden) {
						throw new Exception (ResourcesMan.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					} else if (layer.Value.IsLocked) {
						throw new Exception (ResourcesMan.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
					}

					slabSettings.Layer = layer.Value;
				} else {
					throw new Exception (ResourcesMan.Missing_Attribute_Settings_Warning_Layer);
				}
			}

			// Starting from an empty object gives the single-field inputs below something to write
			// into when input 9 has no data.
			slabSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged ();

			// assign Plugin Property Settings first, if available; the other property settings inputs should override some values, if needed
			PropertySettingsParamType pSettings = null;
			// Input 9 replaces the whole object, so reading it after inputs 5 to 8 would discard
			// their values. Read first, it lets each connected single input win over the same
			// field of the supplied settings.
			if (DA.GetData (9, ref pSettings)) {
				slabSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(pSettings.Value);
			}

			GH_String pID = null;
			if (DA.GetData (5, ref pID)) {
				slabSettings.PropertySettings.ID = pID.Value;
			}

			// Structural function
			GH_Integer pStructFunct = null;
			if (DA.GetData (6, ref pStructFunct)) {
				// Only 0, 1 and 2 pass. The check also keeps the Int16 cast from ever overflowing.
				if (pStructFunct.Value < 0 || pStructFunct.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				}

				slabSettings.PropertySettings.StructuralFunction = (Int16)pStructFunct.Value;
			}

			// Position
			GH_Integer pPosition = null;
			if (DA.GetData (7, ref pPosition)) {
				// Same 0 to 2 range and cast as the structural function.
				if (pPosition.Value < 0 || pPosition.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				}

				slabSettings.PropertySettings.Position = (Int16)pPosition.Value;
			}

			// Renovation state
			GH_Integer pRenovation = null;
			if (DA.GetData (8, ref pRenovation)) {
				if (pRenovation.Value < 0 || pRenovation.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}

				slabSettings.PropertySettings.Renovation = (Int16)pRenovation.Value;
			}

			// Reached only when no check above threw.
			DA.SetData (0, new AC_SlabSettings (slabSettings));
		}
	}
}
