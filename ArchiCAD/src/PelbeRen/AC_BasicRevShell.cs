/*
 * Builds a Grasshopper component that gathers optional inputs for a basic revolved ArchiCAD shell,
 * checks each one against its allowed range or attribute state, and emits one settings object. The
 * constructor registers eleven inputs and one output, and SolveInstance reads them by index, so
 * those indices must match the registration order. An input left empty leaves that field as
 * RevShellSettings sets it, while an input with a bad value throws and stops the solve. Property
 * settings are built from the external property input first, and the ID, structural function,
 * position and renovation inputs then overwrite its fields.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

namespace PelbeRen
{
    internal sealed class AC_BasicRevShell : AC_SubComponent
    {
        /// <summary>
        /// Grasshopper uses this fixed Guid to find the component again in saved definitions, so
        /// changing it breaks files that already contain the component.
        /// </summary>
        public override Guid Guid { get { return new Guid("{5A7BE49E-08CE-42F3-BC6F-200C542BA0D4}"); } }
        public override Bitmap Icon { get { return Resources.Resources.Settings_RevolvedShell_Basic; } }
        public override string Name { get { return Resources.Resources.AC_BasicRevShell_Name_Shell_Revolved_Settings_Basic; } }
        public override string NickName { get { return Resources.Resources.AC_BasicRevShell_NickName_ShellRvSetB; } }
        public override string Description { get { return Resources.Resources.AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Define_Settings_of_ARCHICAD_Basic_Revolved_Shell; } }

        public AC_BasicRevShell()	
		{
            // Registration order sets the indices that SolveInstance reads: 0 material, 1
            // thickness, 2 flipped, 3 revolution angle, 4 distortion angle, 5 layer, 6 ID, 7
            // structural function, 8 position, 9 renovation, 10 property settings. Inserting a
            // parameter here shifts every later index.
            RegisterInputParam(new ArchiCADAttributes.AC_BuildingMaterialPersistentParam { Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material, NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Building_Material_of_ARCHICAD_Shell, Optional = true });
            RegisterInputParam(new Param_Number { Name = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Thickness, NickName = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Th, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Thickness_of_ARCHICAD_Shell, Optional = true });
            RegisterInputParam(new Param_Boolean { Name = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Flipped, NickName = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_F, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Flip_ARCHICAD_Shell__Reverse_Shell_Body___Membrane_, Optional = true });
            // Degrees are only the starting mode. The user can switch an angle parameter to
            // radians, so SolveInstance checks UseDegrees at run time instead of assuming degrees.
            RegisterInputParam(new Param_Number { Name = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Revolution_Angle, NickName = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_RA, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Revolution_Angle_of_ARCHICAD_Shell, AngleParameter = true, UseDegrees = true, Optional = true });
            RegisterInputParam(new Param_Number { Name = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Distortion_Angle, NickName = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_DA, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Distortion_Angle_of_ARCHICAD_Shell, AngleParameter = true, UseDegrees = true, Optional = true });
            RegisterInputParam(new ArchiCADAttributes.AC_LayerPersistentParam { Name = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Layer, NickName = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_Ly, Description = Resources.Resources.AC_BasicRevShell_AC_BasicRevShell_The_resulting_ARCHICAD_Revolved_Shell_will_be_generated_onto_this_Layer, Optional = true });
            RegisterInputParam(new Param_String { Name = Resources.Resources.PropertySettings_InputParam_ID_Name, NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName, Description = Resources.Resources.PropertySettings_InputParam_ID_Description, Optional = true });
            RegisterInputParam(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Structural_Name, NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName, Description = Resources.Resources.PropertySettings_InputParam_Structural_Description, Optional = true });
            RegisterInputParam(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Position_Name, NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName, Description = Resources.Resources.PropertySettings_InputParam_Position_Description, Optional = true });
            RegisterInputParam(new Param_Integer { Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name, NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName, Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description, Optional = true });
            RegisterInputParam(new PropertySettingsParameter { Name = Resources.Resources.PropertySettingsParameter_Name, NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName, Description = Resources.Resources.PropertySettings_InputParam_Property_Description, Optional = true });
            RegisterOutputParam(new AC_RevShellSettingsParam { Name = Resources.Resources.AC_RevShellSettingsComponent_FullNamesChanged_Shell_Settings, NickName = Resources.Resources.AC_RevShellSettingsComponent_FullNamesChanged_S, Description = Resources.Resources.AC_RevShellSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Shell_Settings });
        }

        public override void SolveInstance(IGH_DataAccess DA)
		{
            // The structure type is fixed to Basic here, so it has no input.
            RevShellSettings output = new RevShellSettings { StructureType = ModelElemStructureType.Basic };

            PelbeRen.ArchiCADAttributes.AC_BuildingMaterial BM = null;
            // GetData returns false when nothing is connected, and the field then keeps its
            // default. A connected material that is not valid throws instead of being ignored.
            if (DA.GetData(0, ref BM))
            {
                if (BM.Value.IsValid) { output.BuildingMaterial = BM.Value; }
                else { throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material); }
            }

            GH_Number THICKNESS = null;
            if (DA.GetData(1, ref THICKNESS)) 
            {
                // Only negative values are rejected, so a thickness of zero passes. The value goes
                // through Utility.Geometry.Convert_ToAC before it is stored.
                if (THICKNESS.Value < 0) { throw new Exception(Resources.Resources.AC_BasicRevShell_SolveInstance_Invalid_Thickness_value__Must_be_positive_); }
                output.Thickness = Utility.Geometry.Convert_ToAC(THICKNESS.Value);
            }
            GH_Boolean FLIPPED = null;
            if (DA.GetData(2, ref FLIPPED)) { output.Flipped = FLIPPED.Value; }

            GH_Number REV_ANG = null;
            if (DA.GetData(3, ref REV_ANG))
            {
                // Both input modes are turned into degrees for one range check. For example, a
                // radian input of π becomes 180°, passes the inclusive 0–360 check, and is stored
                // back as about 3.1416 radians.
                var revAngDegrees = ((Param_Number)InputParams[3]).UseDegrees ? REV_ANG.Value : RhinoMath.ToDegrees(REV_ANG.Value);
                if (revAngDegrees < 0 || revAngDegrees > 360) { throw new Exception(Resources.Resources.AC_BasicRevShell_SolveInstance_Invalid_Revolution_Angle_value__Value_must_be_within_the_range__0_360__); }
                output.RevAng = RhinoMath.ToRadians(revAngDegrees);
            }

            GH_Number DIST_ANG = null;
            if (DA.GetData(4, ref DIST_ANG))
            {
                var distAngDegrees = ((Param_Number) InputParams[4]).UseDegrees ? DIST_ANG.Value : RhinoMath.ToDegrees(DIST_ANG.Value);
                // This range is exclusive at both ends, unlike the revolution angle. Inputs of 0°
                // and 180° throw, while 90° is stored as π/2.
                if (distAngDegrees <= 0 || distAngDegrees >= 180) { throw new Exception(Resources.Resources.AC_BasicRevShell_SolveInstance_Invalid_Distortion_Angle_value__Value_must_be_within_the_range__0_180__); }
                output.DistortionAng = RhinoMath.ToRadians(distAngDegrees);
            }

            PelbeRen.ArchiCADAttributes.AC_Layer LAYER = null;
            if (DA.GetData(5, ref LAYER)) 
            {
                // A layer must be valid, visible and unlocked. Hidden is tested before locked, so
                // a layer that is both hidden and locked reports the hidden message.
                if (LAYER.Value.IsValid) 
                {
                    if (LAYER.Value.IsHidden) { throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_); }
                    if (LAYER.Value.IsLocked) { throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_); }
                    output.Layer = LAYER.Value;
                }
                else { throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer); }
            }

            // An empty PropertySettingsManaged is created first, so inputs 6–9 have an object to
            // write into even when no property settings are connected.
            output.PropertySettings = new PropertySettingsManaged();

            PropertySettingsParamType extPropSettings = null;
            // Input 10 is read before inputs 6–9 even though it was registered last. The separate
            // ID, structural, position and renovation inputs therefore override the matching
            // fields of the connected settings. Reading it last would replace the object and
            // discard those values.
            if (DA.GetData(10, ref extPropSettings))
            {
                output.PropertySettings = new PropertySettingsManaged(extPropSettings.Value);
            }

            GH_String ID = null;
            if (DA.GetData(6, ref ID))
            {
                output.PropertySettings.ID = ID.Value;
            }

            GH_Integer STRUCT_FUNCTION = null;
            if (DA.GetData(7, ref STRUCT_FUNCTION))
            {
                // Accepted values are 0, 1 and 2, so the cast to short cannot overflow.
                if (STRUCT_FUNCTION.Value < 0 || STRUCT_FUNCTION.Value > 2) throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                output.PropertySettings.StructuralFunction = (short) STRUCT_FUNCTION.Value;
            }

            GH_Integer POSITION = null;
            if (DA.GetData(8, ref POSITION))
            {
                // Same 0–2 range as the structural function, with its own error message.
                if (POSITION.Value < 0 || POSITION.Value > 2) throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                output.PropertySettings.Position = (short) POSITION.Value;
            }

            GH_Integer RENOVATION = null;
            if (DA.GetData(9, ref RENOVATION))
            {
                // Same 0–2 range, with its own error message.
                if (RENOVATION.Value < 0 || RENOVATION.Value > 2) throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                output.PropertySettings.Renovation = (short) RENOVATION.Value;
            }

            // The finished settings are wrapped in AC_RevShellSettings so the single output at
            // index 0 can carry them.
            DA.SetData(0, new AC_RevShellSettings(output));
		}
	}
}
