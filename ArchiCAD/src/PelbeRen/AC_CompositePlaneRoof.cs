/*
 * Implements the composite-structure state of the roof settings component. It declares eight
 * optional inputs and one roof settings output, and its SolveInstance turns whatever inputs are
 * connected into a PlaneRoofSettings marked as Composite. Inputs are fetched by position, so the
 * registration order in the constructor fixes the indices that SolveInstance reads. Each supplied
 * value is checked before it is stored, and an invalid value raises an exception instead of
 * producing output.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using System;

namespace PelbeRen
{
    internal sealed class AC_CompositePlaneRoof : AC_SubComponent
    {
        public override Guid Guid => new Guid("{A146660C-0E4D-432C-AD04-DB2B4372325B}");

        public override System.Drawing.Bitmap Icon => Resources.Resources.Settings_Roof_Composite;

        public override string Name => Resources.Resources.AC_CompositePlaneRoof_Name_Roof_Settings_Composite;

        public override string NickName => Resources.Resources.AC_CompositePlaneRoof_NickName_RoofSetC;

        public override string Description => Resources.Resources.AC_CompositePlaneRoof_Description_Define_Settings_of_ARCHICAD_Composite_Roof;

        public AC_CompositePlaneRoof() : base()
        {
            // Registration order defines the indices used in SolveInstance: 0 composite, 1 edge
            // angle, 2 layer, 3 ID, 4 structural function, 5 position, 6 renovation, 7 property
            // settings. Every input is optional, so each GetData call may return false and leave
            // that setting untouched.
            RegisterInputParam(new AC_CompositePersistentParam()
            {
                Name = Resources.Resources.AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite,
                NickName = Resources.Resources.AC_CompositePlaneRoof_AC_CompositePlaneRoof_C,
                Description = Resources.Resources.AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite_of_ARCHICAD_Roof,
                Optional = true
            });
            // UseDegrees starts true, but the unit can be switched on the parameter itself.
            // SolveInstance therefore reads the flag at solve time and converts accordingly.
            RegisterInputParam(new Param_Number()
            {
                Name = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Edge_Angle,
                NickName = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_EA,
                Description = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Edge_Angle_of_ARCHICAD_Roof,
                AngleParameter = true,
                UseDegrees = true,
                Optional = true
            });
            RegisterInputParam(new AC_LayerPersistentParam()
            {
                Name = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Layer,
                NickName = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Ly,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
                Optional = true
            });
            RegisterInputParam(new Param_String()
            {
                Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });
            // Structural function, position and renovation are plain integers here, and
            // SolveInstance accepts only 0 to 2 for each.
            RegisterInputParam(new Param_Integer()
            {
                Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true
            });
            RegisterInputParam(new Param_Integer()
            {
                Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true
            });
            RegisterInputParam(new Param_Integer()
            {
                Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });
            RegisterInputParam(new PropertySettingsParameter()
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
            RegisterOutputParam(new AC_PlaneRoofSettingsParam()
            {
                Name = Resources.Resources.AC_PlaneRoofSettings_TypeDescription_Roof_Settings,
                NickName = Resources.Resources.AC_PlaneRoofSettingsComponent_FullNamesChanged_S,
                Description = Resources.Resources.AC_PlaneRoofSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Roof_Settings
            });
        }

        /// <summary>
        /// Builds a new settings object on every solve, so an unconnected input leaves the
        /// PlaneRoofSettings default and nothing carries over from an earlier solution.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            PlaneRoofSettings planeRoofSettings = new PlaneRoofSettings()
            {
                StructureType = GrassHopperConnection.ModelElemStructureType.Composite
            };

            AC_Composite acComposite = null;
            // A composite is accepted only if it is valid and flagged for roof use, and each
            // failure raises its own message. Without this input the settings get no composite
            // from this component.
            if (DA.GetData(0, ref acComposite))
            {
                if (acComposite.Value.IsValid)
                {
                    if (acComposite.Value.UseForRoof)
                    {
                        planeRoofSettings.Composite = acComposite.Value;
                    }
                    else
                    {
                        throw new Exception(Resources.Resources.AC_CompositePlaneRoof_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Roofs_);
                    }
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
                }
            }

            Grasshopper.Kernel.Types.GH_Number ghEdgeAngle = null;
            if (DA.GetData(1, ref ghEdgeAngle))
            {
                // Normalizes to degrees for the range check, whatever unit the parameter is set
                // to. With UseDegrees on, 45 stays 45; with it off, an input of 0.5 becomes about
                // 28.65 degrees. Anything below 1 or above 179 is rejected, so 0 and 180 both
                // throw.
                double edgeAngleDegrees = ((Param_Number)InputParams[1]).UseDegrees ? ghEdgeAngle.Value : Rhino.RhinoMath.ToDegrees(ghEdgeAngle.Value);
                if (edgeAngleDegrees < 1 || edgeAngleDegrees > 179)
                {
                    throw new Exception(Resources.Resources.AC_BasicPlaneRoof_SolveInstance_Invalid_Edge_Angle);
                }
                // Stored in radians regardless of the input unit, so 45 degrees becomes about
                // 0.785.
                planeRoofSettings.EdgeAngle = Rhino.RhinoMath.ToRadians(edgeAngleDegrees);
            }

            AC_Layer acLayer = null;
            // A layer must be valid, visible and unlocked. Hidden is checked before locked, so a
            // layer that is both reports the hidden message.
            if (DA.GetData(2, ref acLayer))
            {
                if (acLayer.Value.IsValid)
                {
                    if (acLayer.Value.IsHidden)
                    {
                        throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    }
                    if (acLayer.Value.IsLocked)
                    {
                        throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }
                    planeRoofSettings.Layer = acLayer.Value;
                }
                else
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }

            // Starts from a fresh property settings object so that the ID, function, position and
            // renovation assignments below have a target even when input 7 is absent.
            planeRoofSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType acPropertySettings = null;
            // Input 7 is read before inputs 3 to 6 so that a supplied property settings value is
            // applied first. Any individually connected ID, structural function, position or
            // renovation then replaces that field in the new PropertySettingsManaged built from
            // it.
            if (DA.GetData(7, ref acPropertySettings))
            {
                planeRoofSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(acPropertySettings.Value);
            }

            Grasshopper.Kernel.Types.GH_String ghID = null;
            if (DA.GetData(3, ref ghID))
            {
                planeRoofSettings.PropertySettings.ID = ghID.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer ghStructuralFunction = null;
            if (DA.GetData(4, ref ghStructuralFunction))
            {
                // Valid values are 0, 1 and 2: for example, 3 or -1 throws, while 2 is narrowed to
                // short 2. Position and renovation below follow the same range and cast.
                if (ghStructuralFunction.Value < 0 || ghStructuralFunction.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }
                planeRoofSettings.PropertySettings.StructuralFunction = (short)ghStructuralFunction.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer ghPosition = null;
            if (DA.GetData(5, ref ghPosition))
            {
                if (ghPosition.Value < 0 || ghPosition.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }
                planeRoofSettings.PropertySettings.Position = (short)ghPosition.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer ghRenovation = null;
            if (DA.GetData(6, ref ghRenovation))
            {
                if (ghRenovation.Value < 0 || ghRenovation.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }
                planeRoofSettings.PropertySettings.Renovation = (short)ghRenovation.Value;
            }

            // The output is set only if none of the checks above threw.
            DA.SetData(0, new AC_PlaneRoofSettings(planeRoofSettings));
        }
    }
}
