/*
 * Builds the settings for a basic-structure ARCHICAD plane roof from nine optional inputs and
 * returns them as one settings item. The constructor registers the inputs in an order that must
 * match the index constants in Inputs and Inputs.Params, because SolveInstance reads each value by
 * that index. SolveInstance starts from a PlaneRoofSettings whose structure type is fixed to
 * Basic. It fills in only the fields whose input supplied data and throws with a resource message
 * on any value that fails its check. The result is wrapped in AC_PlaneRoofSettings and written to
 * output 0.
 */
using System;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrassHopperConnection;
using Rhino;
using Utility;

namespace PelbeRen
{
    /// <summary>
    /// Every result it produces has StructureType Basic, which SolveInstance sets before reading
    /// any input.
    /// </summary>
    internal sealed class AC_BasicPlaneRoof : AC_SubComponent
    {
        /// <summary>
        /// Input indices for DA.GetData; each number is the position of the matching
        /// RegisterInputParam call in the constructor, so reordering the registrations without
        /// renumbering here makes every read hit the wrong input.
        /// </summary>
        private static class Inputs
        {
            public const int BuildingMaterial = 0;
            public const int Thickness = 1;
            public const int EdgeAngle = 2;
            public const int Layer = 3;

            /// <summary>
            /// The property inputs continue the same numbering at 4 to 8, after the four roof
            /// inputs.
            /// </summary>
            public static class Params
            {
                public const int ID = 4;
                public const int StructuralFunction = 5;
                public const int Position = 6;
                public const int Renovation = 7;
                public const int PropertyParameter = 8;
            }
        }

        /// <summary>
        /// Output 0 is the only output, the AC_PlaneRoofSettingsParam registered last in the
        /// constructor.
        /// </summary>
        private static class Outputs
        {
            public const int Settings = 0;
        }

        /// <summary>
        /// Fixed identity of the component; Grasshopper matches saved definitions to a component by
        /// this value, so it has to stay constant.
        /// </summary>
        public override Guid Guid {
            get {
                return new Guid ("{A3700991-1206-47CD-9B3F-59C85B8A52FE}");
            }
        }

        public override System.Drawing.Bitmap Icon {
            get {
                return Resources.Resources.Settings_Roof_Basic;
            }
        }

        public override string Name {
            get {
                return Resources.Resources.AC_BasicPlaneRoof_Name_Roof_Settings_Basic;
            }
        }

        public override string NickName {
            get {
                return Resources.Resources.AC_BasicPlaneRoof_NickName_RoofSetB;
            }
        }

        public override string Description {
            get {
                return Resources.Resources.AC_BasicPlaneRoof_Description_Define_Settings_of_ARCHICAD_Basic_Roof;
            }
        }

        /// <summary>
        /// Every input is optional, so the component still solves with nothing connected and then
        /// outputs Basic settings with all other fields left unset.
        /// </summary>
        public AC_BasicPlaneRoof ()
        {
            RegisterInputParam(new AC_BuildingMaterialPersistentParam {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_BM,
                Description = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Building_Material_of_ARCHICAD_Roof,
                Optional = true
            });
            RegisterInputParam(new Param_Number {
                Name = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Thickness,
                NickName = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Th,
                Description = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Thickness_of_ARCHICAD_Roof,
                Optional = true
            });
            // Registered as an angle in degrees, but SolveInstance checks UseDegrees at run time
            // because the user can switch this parameter to radians.
            RegisterInputParam(new Param_Number {
                Name = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Edge_Angle,
                NickName = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_EA,
                Description = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Edge_Angle_of_ARCHICAD_Roof,
                AngleParameter = true,
                UseDegrees = true,
                Optional = true
            });
            RegisterInputParam(new AC_LayerPersistentParam {
                Name = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Layer,
                NickName = Resources.Resources.AC_BasicPlaneRoof_AC_BasicPlaneRoof_Ly,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
                Optional = true
            });

            //Property Settings
            RegisterInputParam(new Param_String {
                Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });
            RegisterInputParam(new Param_Integer() {
                Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true
            });
            RegisterInputParam(new Param_Integer() {
                Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true
            });
            RegisterInputParam(new Param_Integer() {
                Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });
            // Index 8: a bundled property settings value that SolveInstance applies before the
            // separate ID, structural, position and renovation inputs.
            RegisterInputParam(new PropertySettingsParameter {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
            
            RegisterOutputParam(new AC_PlaneRoofSettingsParam {
                Name = Resources.Resources.AC_PlaneRoofSettings_TypeDescription_Roof_Settings,
                NickName = Resources.Resources.AC_PlaneRoofSettingsComponent_FullNamesChanged_S,
                Description = Resources.Resources.AC_PlaneRoofSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Roof_Settings
            });
        }

        /// <summary>
        /// Each DA.GetData call returns false when its input has no data, and the matching field of
        /// roofSettings then keeps its default; any invalid value throws before output 0 is set.
        /// </summary>
        public override void SolveInstance (IGH_DataAccess DA)
        {
            var roofSettings = new PlaneRoofSettings {
                    StructureType = ModelElemStructureType.Basic
            };

            AC_BuildingMaterial buildingMaterial = null;
            if (DA.GetData(Inputs.BuildingMaterial, ref buildingMaterial)) {
                // A material that is supplied but not valid is an error rather than being skipped.
                if (buildingMaterial.Value.IsValid) {
                    roofSettings.BuildingMaterial = buildingMaterial.Value;
                } else {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Building_Material);
                }
            }

            GH_Number thickness = null;
            if (DA.GetData(Inputs.Thickness, ref thickness)) {
                // A negative thickness throws; zero passes this check.
                if (thickness.Value < 0) {
                    throw new Exception (Resources.Resources.AC_BasicPlaneRoof_SolveInstance_Invalid_Thickness_value__Must_be_positive_);
                }
                roofSettings.Thickness = Geometry.Convert_ToAC (thickness.Value);
            }

            GH_Number edgeAngle = null;
            double edgeAngleValue;
            if (DA.GetData(Inputs.EdgeAngle, ref edgeAngle)) {
                // Normalises the angle to degrees: with UseDegrees the value is already in
                // degrees, otherwise it is radians, e.g. 0.5236 becomes 30.
                edgeAngleValue = ((Param_Number) InputParams[Inputs.EdgeAngle]).UseDegrees ? edgeAngle.Value : RhinoMath.ToDegrees(edgeAngle.Value);
                // The accepted values are 1 to 179 degrees plus exactly 0; e.g. 0.5 or 180 throws,
                // 45 passes.
                if(edgeAngleValue < 1 || edgeAngleValue > 179)
                {
                    if(edgeAngleValue != 0)
                        throw new Exception(Resources.Resources.AC_BasicPlaneRoof_SolveInstance_Invalid_Edge_Angle);
                }

                // 0 is a special value that marks the roof edge as vertical and leaves EdgeAngle
                // null; any other accepted value is stored back in radians, e.g. 45 becomes about
                // 0.785.
                if (edgeAngleValue == 0) {
                    roofSettings.IsVertical = true;
                } else {
                    roofSettings.EdgeAngle = RhinoMath.ToRadians (edgeAngleValue);
                }            
            }

            AC_Layer resLayer = null;
            if (DA.GetData(Inputs.Layer, ref resLayer)) {
                // Checks run in the order valid, not hidden, not locked; the first failing check
                // throws with its own message, and only a layer passing all three is assigned.
                if (resLayer.Value.IsValid) {
                    if (resLayer.Value.IsHidden)
                    {
                        throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    }
                    if (resLayer.Value.IsLocked)
                    {
                        throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }
                    roofSettings.Layer = resLayer.Value;
                } else {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }

            // InputParams
            roofSettings.PropertySettings = new PropertySettingsManaged();
            PropertySettingsParamType parameter = null;
            // The empty object created just above keeps PropertySettings non-null for the
            // individual inputs below; a bundled parameter replaces it, and this must happen
            // before those inputs, otherwise the replacement would discard the values they set.
            if (DA.GetData(Inputs.Params.PropertyParameter, ref parameter))
            {

                roofSettings.PropertySettings = new PropertySettingsManaged(parameter.Value);
            }

            GH_String id = null;
            if (DA.GetData(Inputs.Params.ID, ref id))
            {

                // An ID input overrides whatever ID the bundled parameter carried.
                roofSettings.PropertySettings.ID = id.Value;
            }


            GH_Integer structuralFunction = null;
            if (DA.GetData(Inputs.Params.StructuralFunction, ref structuralFunction))
            {
                // Structural function, position and renovation each accept only 0, 1 or 2; the
                // check also means the cast to short below never loses digits, whereas 65536 would
                // otherwise become 0.
                if (structuralFunction.Value < 0 || structuralFunction.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }

                roofSettings.PropertySettings.StructuralFunction = (short)structuralFunction.Value;
            }

            GH_Integer position = null;
            if (DA.GetData(Inputs.Params.Position, ref position))
            {
                if (position.Value < 0 || position.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }

                roofSettings.PropertySettings.Position = (short)position.Value;
            }

            GH_Integer renovationStatus = null;
            if (DA.GetData(Inputs.Params.Renovation, ref renovationStatus))
            {
                if (renovationStatus.Value < 0 || renovationStatus.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }

                roofSettings.PropertySettings.Renovation = (short)renovationStatus.Value;
            }

            // The plain settings object is wrapped in the goo type that the output parameter
            // expects.
            DA.SetData (Outputs.Settings, new AC_PlaneRoofSettings (roofSettings));
        }
    }
}
