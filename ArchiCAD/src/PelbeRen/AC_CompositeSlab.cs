/*
 * Builds the settings for an ARCHICAD slab whose StructureType is Composite, as a Grasshopper
 * sub-component. The constructor registers nine optional inputs and one slab-settings output.
 * SolveInstance reads each input by position, checks each value that is supplied and fills a new
 * SlabSettings. Unlike the basic variant, there is no thickness or building material input; a
 * composite input takes their place, and every index after it is one lower. Property settings
 * start from the whole PropertySettings input, and the single-field inputs then override it. Any
 * rejected value throws before SetData, so no settings are output.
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
	/// Input indices in SolveInstance follow the registration order below: composite 0, edge angle
	/// 1, reference plane 2, layer 3, ID 4, structural function 5, position 6, renovation 7,
	/// property settings 8.
	/// </summary>
	internal sealed class AC_CompositeSlab : AC_SubComponent
	{
		public override Guid
		Guid
		{
			get {
				// Must stay constant for saved definitions to find this component, and must differ
				// from the basic slab component's Guid.
				return new Guid("{733B2AB5-C90A-4C72-9C1F-831087B2B0AD}");
			}
		}

		public override Bitmap
		Icon
		{
			get {
				return ResourcesMan.Settings_Slab_Composite;
			}
		}

		public override string
		Name
		{
			get {
				return ResourcesMan.AC_CompositeSlab_Name_Slab_Settings_Composite;
			}
		}

		public override string
		NickName
		{
			get {
				return ResourcesMan.AC_CompositeSlab_NickName_SlabSetC;
			}
		}

		public override string
		Description
		{
			get {
				return ResourcesMan.AC_CompositeSlab_Description_Define_Settings_of_ARCHICAD_Composite_Slab;
			}
		}

		public AC_CompositeSlab ()
		{
			// Input 0. At solve time the composite must be valid and marked for use with slabs.
			RegisterInputParam (new AC_CompositePersistentParam {
				Name = ResourcesMan.AC_CompositeSlab_AC_CompositeSlab_Composite,
				NickName = ResourcesMan.AC_CompositeSlab_AC_CompositeSlab_C,
				Description = ResourcesMan.AC_CompositeSlab_AC_CompositeSlab_Composite_of_ARCHICAD_Slab,
				Optional = true
			});

			// Input 1. It reuses the basic slab's resource strings, so editing those texts changes
			// both components.
			Param_Number edgeAngle = new Param_Number {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Edge_Angle,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_EA,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Edge_Angle_of_ARCHICAD_Slab,
				Optional = true
			};
			// SolveInstance reads UseDegrees when it runs rather than assuming degrees, so
			// switching this input to radians still passes the range check correctly.
			edgeAngle.AngleParameter = true;
			edgeAngle.UseDegrees = true;
			RegisterInputParam (edgeAngle);

			// Input 2. SolveInstance reads it as a GH_Integer and accepts only 0 or 1.
			Param_Number referencePlane = new Param_Number {
				Name = ResourcesMan.AC_BasicSlab_AC_BasicSlab_Reference_Plane,
				NickName = ResourcesMan.AC_BasicSlab_AC_BasicSlab_RP,
				Description = ResourcesMan.AC_BasicSlab_AC_BasicSlab_,
				Optional = true
			};
			RegisterInputParam (referencePlane);

			// Input 3. The layer must be valid, not hidden and not locked.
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
			// Inputs 4 to 7 each override one field of the property settings.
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
			// Input 7. The PropertySettingsParameter registered next becomes input 8.
			RegisterInputParam (propertyRenovation);

			// additional PropertySettings parameter which accepts Property Settigns via an input parameter (optimizable for performance by bypassing other property settings inputs)
			RegisterInputParam (new PropertySettingsParameter {
				Name = ResourcesMan.PropertySettingsParameter_Name,
				NickName = ResourcesMan.PropertySettings_InputParam_Property_NickName,
				Description = ResourcesMan.PropertySettings_InputParam_Property_Description,
				Optional = true
			});

			// The only output, index 0, filled once every supplied input has passed.
			RegisterOutputParam (new AC_SlabSettingsParam {
				Name = ResourcesMan.AC_SlabSettings_TypeDescription_Slab_Settings,
				NickName = ResourcesMan.AC_SlabSettingsComponent_FullNamesChanged_S,
				Description = ResourcesMan.AC_SlabSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Slab_Settings
			});
		}

		public override void
		SolveInstance (IGH_DataAccess DA)
		{
			// A new object on every solve. The Composite structure type is what separates this
			// output from the basic slab's.
			SlabSettings slabSettings = new SlabSettings ();
			slabSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Composite;

			AC_Composite composite = null;
			// Having no data leaves Composite unset. An invalid composite, or a valid one not
			// flagged UseForSlab, throws with a different message for each case.
			if (DA.GetData (0, ref composite)) {
				if (composite.Value.IsValid) {
					if (!composite.Value.UseForSlab) {
						throw new Exception (ResourcesMan.AC_CompositeSlab_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Slabs_);
					}

					slabSettings.Composite = composite.Value;
				} else {
					throw new Exception (ResourcesMan.Missing_Attribute_Settings_Warning_Composite);
				}
			}

			GH_Number edgeAngleValue = null;
			if (DA.GetData (1, ref edgeAngleValue)) {
				// Reads the mode flag of InputParams[1], the edge-angle input in this component.
				// An input of 1.0 in radian mode becomes about 57.3 degrees and passes, then is
				// stored as 1.0 radian again.
				double angleValue = ((Param_Number)InputParams [1]).UseDegrees ? edgeAngleValue.Value : RhinoMath.ToDegrees (edgeAngleValue.Value);
				if ((angleValue < 1.0) || (angleValue > 179.0)) {
					throw new Exception (ResourcesMan.AC_BasicSlab_SolveInstance_Invalid_Edge_Angle_value__All_values_must_be_in_range__1_179__);
				}

				slabSettings.EdgeAngle = RhinoMath.ToRadians (angleValue);
			}

			GH_Integer referencePlaneValue = null;
			if (DA.GetData (2, ref referencePlaneValue)) {
				// Only 0 and 1 pass.
				if ((referencePlaneValue.Value != 0) && (referencePlaneValue.Value != 1)) {
					throw new Exception (ResourcesMan.AC_BasicSlab_SolveInstance_Invalid_Reference_Plane_value__It_must_be_0_or_1_);
				}

				slabSettings.ReferencePlane = referencePlaneValue.Value;
			}

			AC_Layer layer = null;
			if (DA.GetData (3, ref layer)) {
				// Checked in the order valid, hidden, locked, so the first failing condition
				// decides the message.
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

			// Gives inputs 4 to 7 an object to write into when input 8 has no data.
			slabSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged ();

			// assign Plugin Property Settings first, if available; the other property settings inputs should override some values, if needed
			PropertySettingsParamType pSettings = null;
			// Input 8 replaces the whole object, so it must be read before inputs 4 to 7.
			// Otherwise it would wipe out their values.
			if (DA.GetData (8, ref pSettings)) {
				slabSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(pSettings.Value);
			}

			GH_String pID = null;
			if (DA.GetData (4, ref pID)) {
				slabSettings.PropertySettings.ID = pID.Value;
			}

			// Structural function
			GH_Integer pStructFunct = null;
			if (DA.GetData (5, ref pStructFunct)) {
				// Accepts 0, 1 or 2. The same range applies to position and renovation below,
				// which also keeps each Int16 cast from overflowing.
				if (pStructFunct.Value < 0 || pStructFunct.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				}

				slabSettings.PropertySettings.StructuralFunction = (Int16)pStructFunct.Value;
			}

			// Position
			GH_Integer pPosition = null;
			if (DA.GetData (6, ref pPosition)) {
				if (pPosition.Value < 0 || pPosition.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				}

				slabSettings.PropertySettings.Position = (Int16)pPosition.Value;
			}

			// Renovation state
			GH_Integer pRenovation = null;
			if (DA.GetData (7, ref pRenovation)) {
				if (pRenovation.Value < 0 || pRenovation.Value > 2) {
					throw new Exception (ResourcesMan.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}

				slabSettings.PropertySettings.Renovation = (Int16)pRenovation.Value;
			}

			// Reached only when every supplied input has passed its check.
			DA.SetData (0, new AC_SlabSettings (slabSettings));
		}
	}
}
