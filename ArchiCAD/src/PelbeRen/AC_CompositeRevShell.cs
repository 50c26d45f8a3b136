/*
 * Builds the settings of a composite revolved shell from up to ten optional inputs: composite,
 * flip, revolution and distortion angles, layer, and property data (ID, structural function,
 * position, renovation, property settings). SolveInstance starts from a RevShellSettings marked as
 * Composite. It copies in each input that has data once that input passes its checks. It throws
 * with a resource message when a value is out of range or an attribute cannot be used. The result
 * goes out as one AC_RevShellSettings on output 0. The input indices read in SolveInstance depend
 * on the order of RegisterInputParam calls in the constructor.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Rhino;

using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;

namespace PelbeRen
{
	/// <summary>
	/// One of the states that AC_RevShellSettingsComponent can switch to from its context menu, and
	/// the one it creates by default.
	/// </summary>
	sealed internal class AC_CompositeRevShell : AC_SubComponent
	{
		public override Guid Guid { get { return new Guid ("{AC1A52F8-B95A-43A7-86EC-4F1CA6181219}"); } }
		public override Bitmap Icon { get { return PelbeRen.Resources.Resources.Settings_RevolvedShell_Composite; } }
		public override string Name { get { return PelbeRen.Resources.Resources.AC_CompositeRevShell_Name_Shell_Revolved_Settings_Composite; } }
		public override string NickName { get { return PelbeRen.Resources.Resources.AC_CompositeRevShell_NickName_ShellRvSetC; } }
		public override string Description { get { return PelbeRen.Resources.Resources.AC_CompositeRevShell_Description_Define_Settings_of_ARCHICAD_Composite_Revolved_Shell; } }

		public AC_CompositeRevShell()
		{
			// Registration order fixes the indices 0 to 9 used by DA.GetData in SolveInstance, so
			// inserting or reordering a parameter means renumbering every GetData call.
			RegisterInputParam (new AC_CompositePersistentParam () { Name = PelbeRen.Resources.Resources.AC_CompositeRevShell_AC_CompositeRevShell_Composite, NickName = PelbeRen.Resources.Resources.AC_CompositeRevShell_AC_CompositeRevShell_C, Description = PelbeRen.Resources.Resources.AC_CompositeRevShell_AC_CompositeRevShell_Composite_of_ARCHICAD_Shell, Optional = true });

			// The shared inputs reuse the basic revolved shell's resource strings, so both states
			// show the same names for flip, angles and layer.
			RegisterInputParam (new Param_Boolean () { Name = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Flipped, NickName = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_F, Description = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_, Optional = true });
			// The angle starts in degrees, but a user can switch the unit, which SolveInstance
			// checks through UseDegrees before validating.
			RegisterInputParam (new Param_Number () { Name = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Revolution_Angle, NickName = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_RA, Description = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Revolution_Angle_of_ARCHICAD_Shell, AngleParameter = true, UseDegrees = true, Optional = true });
			RegisterInputParam (new Param_Number () { Name = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Distortion_Angle, NickName = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_DA, Description = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Distortion_Angle_of_ARCHICAD_Shell, AngleParameter = true, UseDegrees = true, Optional = true });
			RegisterInputParam (new AC_LayerPersistentParam () { Name = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Layer, NickName = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Ly, Description = PelbeRen.Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_The_resulting_ARCHICAD_Revolved_Shell_will_be_generated_onto_this_Layer, Optional = true });

			// Inputs 5 to 8 set single fields that override the same fields taken from the
			// property settings on input 9.
			RegisterInputParam (new Param_String () { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Description, Optional = true });
			RegisterInputParam (new Param_Integer () { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Description, Optional = true });
			RegisterInputParam (new Param_Integer () { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Description, Optional = true });
			RegisterInputParam (new Param_Integer () { Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Description, Optional = true });
			RegisterInputParam (new PropertySettingsParameter() { Name = PelbeRen.Resources.Resources.PropertySettingsParameter_Name, NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true });

			RegisterOutputParam (new AC_RevShellSettingsParam () { Name = PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_FullNamesChanged_Shell_Settings, NickName = PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_FullNamesChanged_S, Description = PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings });
		}

		public override void SolveInstance (IGH_DataAccess DA)
		{
			// Fields whose inputs stay empty are never assigned and keep whatever a new
			// RevShellSettings holds.
			RevShellSettings resultSettings = new RevShellSettings ();
			resultSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Composite;

			AC_Composite composite = null;
			// GetData returns false when the optional input has no data, so the composite is then
			// left unset rather than causing an error.
			if (DA.GetData (0, ref composite)) {
				// A connected but invalid composite is an error, not a silent skip.
				if (composite.Value.IsValid) {
					// A valid composite must also be flagged for shell use before it is accepted.
					if (!composite.Value.UseForShell) {
						throw new Exception (PelbeRen.Resources.Resources.AC_CompositeExtShell_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Shells_);
					}
					resultSettings.Composite = composite.Value;
				} else {
					throw new Exception (PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
				}
			}

			GH_Boolean inputFlipped = null;
			if (DA.GetData (1, ref inputFlipped)) {
				resultSettings.Flipped = inputFlipped.Value;
			}

			double revAng;
			GH_Number inputRevAng = null;
			if (DA.GetData (2, ref inputRevAng)) {
				// The range check is done in degrees. A value entered in radians is converted
				// first: 1.5708 rad becomes about 90, which passes. The value is then stored as
				// radians (90 gives π/2).
				revAng = ((Param_Number)InputParams [2]).UseDegrees ? inputRevAng.Value : RhinoMath.ToDegrees (inputRevAng.Value);
				// Both bounds are inclusive, so 0 and 360 are accepted and 360.5 is rejected.
				if (revAng < 0.0 || revAng > 360.0) {
					throw new Exception (PelbeRen.Resources.Resources.AC_BasicRevShell_SolveInstance_Invalid_Revolution_Angle_value__Value_must_be_within_the_range__0_360__);
				}
				resultSettings.RevAng = RhinoMath.ToRadians (revAng);
			}

			double distortionAng;
			GH_Number inputDistortionAng = null;
			if (DA.GetData (3, ref inputDistortionAng)) {
				distortionAng = ((Param_Number)InputParams [3]).UseDegrees ? inputDistortionAng.Value : RhinoMath.ToDegrees (inputDistortionAng.Value);
				// Both bounds are exclusive, so 0 and 180 are rejected while 0.5 and 179.9 pass.
				if (distortionAng <= 0.0 || distortionAng >= 180.0) {
					throw new Exception (PelbeRen.Resources.Resources.AC_BasicRevShell_SolveInstance_Invalid_Distortion_Angle_value__Value_must_be_within_the_range__0_180__);
				}
				resultSettings.DistortionAng = RhinoMath.ToRadians (distortionAng);
			}

			AC_Layer inputLayer = null;
			if (DA.GetData (4, ref inputLayer)) {
				// The layer must be valid, visible and unlocked, in that order of checks. Each
				// failure throws its own message.
				if (inputLayer.Value.IsValid) {
					if (inputLayer.Value.IsHidden) {
						throw new Exception (PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
					}
					if (inputLayer.Value.IsLocked) {
						throw new Exception (PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
					}
					resultSettings.Layer = inputLayer.Value;
				} else {
					throw new Exception (PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
				}
			}

			// A fresh object is created before input 9 is read, so inputs 5 to 8 always have
			// something to write into. Reading input 9 first is what lets the per-field inputs
			// override it; moving this block after them would overwrite their values.
			resultSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged ();
			PropertySettingsParamType propertySettings = null;
			if (DA.GetData (9, ref propertySettings)) {
				resultSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(propertySettings.Value);
			}

			GH_String inputPropertyID = null;
			if (DA.GetData (5, ref inputPropertyID)) {
				resultSettings.PropertySettings.ID = inputPropertyID.Value;
			}

			GH_Integer inputPropertyStructuralFunction = null;
			if (DA.GetData (6, ref inputPropertyStructuralFunction)) {
				// The accepted range is 0 to 2 inclusive, so 3 or -1 throws. The range check also
				// means the cast to short cannot overflow.
				if (inputPropertyStructuralFunction.Value < 0 || inputPropertyStructuralFunction.Value > 2) {
					throw new Exception (PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
				}
				resultSettings.PropertySettings.StructuralFunction = (short)inputPropertyStructuralFunction.Value;
			}

			GH_Integer inputPropertyPosition = null;
			if (DA.GetData (7, ref inputPropertyPosition)) {
				if (inputPropertyPosition.Value < 0 || inputPropertyPosition.Value > 2) {
					throw new Exception (PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
				}
				resultSettings.PropertySettings.Position = (short)inputPropertyPosition.Value;
			}

			GH_Integer inputPropertyRenovation = null;
			if (DA.GetData (8, ref inputPropertyRenovation)) {
				if (inputPropertyRenovation.Value < 0 || inputPropertyRenovation.Value > 2) {
					throw new Exception (PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
				}
				resultSettings.PropertySettings.Renovation = (short)inputPropertyRenovation.Value;
			}

			// The settings are wrapped as Grasshopper data for the single output registered in the
			// constructor.
			DA.SetData (0, new AC_RevShellSettings (resultSettings));
		}
	}
}
