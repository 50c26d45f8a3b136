/*
 * Builds circular-column settings for a Grasshopper definition from twelve optional inputs and
 * returns them on a single output. The constructor registers inputs in a fixed order, and
 * SolveInstance reads them back by position, so moving a registration changes which value each
 * index receives. Each input that is supplied is checked and copied into a ColumnSettings marked
 * as circle-based, and an invalid or out-of-range value throws rather than being skipped. The ID,
 * structural, position and renovation inputs are written onto a PropertySettingsManaged object
 * after it has been built, so they override the matching values from the property-settings input.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using System.Drawing;
using Grasshopper.Kernel.Parameters;
using GrassHopperConnection;
using GHPluginResources = PelbeRen.Resources.Resources;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;

namespace PelbeRen
{
    /// <summary>
    /// Grasshopper component that produces circular-column settings; its inputs, outputs and solve
    /// logic are all defined here.
    /// </summary>
    sealed class AC_CircularColumn : AC_SubComponent
    {
        /// <summary>
        /// Grasshopper identifies the component type by this fixed Guid, so changing it stops saved
        /// definitions from finding this component.
        /// </summary>
        public override Guid Guid
        {
            get { return new Guid("{2933BA6B-D71D-4E16-B2F8-24C927DA066B}"); }
        }

        public override Bitmap Icon
        {
            get { return Resources.Resources.Settings_Column_Circular; }
        }

        public override string Name
        {
            get { return GHPluginResources.AC_CircularColumn_Name_Column_Settings_Circular; }
        }

        public override string NickName
        {
            get { return GHPluginResources.AC_CircularColumn_NickName_ColumnSetC; }
        }

        public override string Description
        {
            get { return GHPluginResources.AC_CircularColumn_Description_Define_Settings_of_ARCHICAD_Circular_Column; }
        }
          
        /// <summary>
        /// Registration order sets the input indices 0 to 11 and output index 0 used in
        /// SolveInstance. Every input is optional, so a solve must work with any subset connected.
        /// Several labels reuse the rectangular column's resource entries.
        /// </summary>
        public AC_CircularColumn()
        {
            RegisterInputParam(new AC_BuildingMaterialPersistentParam
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Building_Material,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_BM,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_ARCHICAD_Column,
                Optional = true
            });
            // Index 1 takes a single diameter, which SolveInstance writes to both depth and width.
            RegisterInputParam(new Param_Number
            {
                Name = GHPluginResources.AC_CircularColumn_AC_CircularColumn_Core_Diameter,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_D1,
                Description = GHPluginResources.AC_CircularColumn_AC_CircularColumn_Core_Diameter_of_ARCHICAD_Column,
                Optional = true
            });
            // Index 2; zero is accepted and negative values throw.
            RegisterInputParam(new Param_Number
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_V,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Thickness_of_ARCHICAD_Column,
                Optional = true
            });
            RegisterInputParam(new AC_BuildingMaterialPersistentParam
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Veneer_Material,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_VM,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Building_Material_of_Column_Veneer,
                Optional = true
            });
            // Index 4; SolveInstance accepts only 0 to 8 inclusive.
            RegisterInputParam(new Param_Integer
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Anchor_Position,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_A,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Anchor_Position_of_ARCHICAD_Column,
                Optional = true
            });
            // Degrees are the default, but SolveInstance checks UseDegrees on this parameter at
            // solve time instead of assuming it, so either unit setting converts correctly.
            RegisterInputParam(new Param_Number
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_RA,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column,
                AngleParameter = true,
                UseDegrees = true,
                Optional = true
            });
            RegisterInputParam(new AC_LayerPersistentParam
            {
                Name = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Layer,
                NickName = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_Ly,
                Description = GHPluginResources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
                Optional = true
            });
            // Indices 7 to 10 are element property values. SolveInstance applies them after index
            // 11, so they take precedence over it.
            RegisterInputParam(new Param_String
            {
                Name = GHPluginResources.PropertySettings_InputParam_ID_Name,
                NickName = GHPluginResources.PropertySettings_InputParam_ID_NickName,
                Description = GHPluginResources.PropertySettings_InputParam_ID_Description,
                Optional = true,
            });
            RegisterInputParam(new Param_Integer
            {
                Name = GHPluginResources.PropertySettings_InputParam_Structural_Name,
                NickName = GHPluginResources.PropertySettings_InputParam_Structural_NickName,
                Description = GHPluginResources.PropertySettings_InputParam_Structural_Description,
                Optional = true,
            });
            RegisterInputParam(new Param_Integer
            {
                Name = GHPluginResources.PropertySettings_InputParam_Position_Name,
                NickName = GHPluginResources.PropertySettings_InputParam_Position_NickName,
                Description = GHPluginResources.PropertySettings_InputParam_Position_Description,
                Optional = true,
            });
            RegisterInputParam(new Param_Integer
            {
                Name = GHPluginResources.PropertySettings_InputParam_Renovation_Name,
                NickName = GHPluginResources.PropertySettings_InputParam_Renovation_NickName,
                Description = GHPluginResources.PropertySettings_InputParam_Renovation_Description,
                Optional = true,
            });
            // Index 11 carries a whole property-settings value, which becomes the base that
            // indices 7 to 10 then modify.
            RegisterInputParam(new PropertySettingsParameter
            {
                Name = GHPluginResources.PropertySettingsParameter_Name,
                NickName = GHPluginResources.PropertySettings_InputParam_Property_NickName,
                Description = GHPluginResources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });
            RegisterOutputParam(new AC_ColumnSettingsParam
            {
                Name = GHPluginResources.AC_ColumnSettings_TypeDescription_Column_Settings,
                NickName = GHPluginResources.AC_ColumnSettingsComponent_FullNamesChanged_S,
                Description = GHPluginResources.AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings
            });
        }

        /// <summary>
        /// Fields with no connected input keep the values set by the initializer or the
        /// ColumnSettings defaults. The first failing check throws, and no output is set for that
        /// solve.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            // IsCircleBased marks these settings as circular. StructureType starts as Unknown and
            // nothing below changes it.
            ColumnSettings columnSettings = new ColumnSettings
            {
                StructureType = ModelElemStructureType.Unknown,
                IsCircleBased = true
            };

            AC_BuildingMaterial buildingMaterialParam = null;
            // GetData returns false when no value is available, and in that case the building
            // material stays unset instead of being reported as an error.
            if (DA.GetData(0, ref buildingMaterialParam))
            {
                if (buildingMaterialParam.Value.IsValid)
                    columnSettings.BuildingMaterial = buildingMaterialParam.Value;
                else
                    throw new Exception(GHPluginResources.Missing_Attribute_Settings_Warning_Building_Material);
            }

            GH_Number dParam = null;
            if (DA.GetData(1, ref dParam))
            {
                // Only negatives throw, so a diameter of 0 passes.
                if (dParam.Value < 0)
                    throw new Exception(GHPluginResources.AC_CircularColumn_SolveInstance_Invalid_Core_Dimension_value__Must_be_positive_);

                // The same converted diameter goes into depth and width. For example, an input of
                // 0.4 gives both fields Convert_ToAC(0.4).
                columnSettings.Depth = Utility.Geometry.Convert_ToAC(dParam.Value);
                columnSettings.Width = Utility.Geometry.Convert_ToAC(dParam.Value);
            }

            GH_Number vParam = null;
            if (DA.GetData(2, ref vParam))
            {
                if (vParam.Value < 0)
                    throw new Exception(GHPluginResources.AC_RectangularColumn_SolveInstance_Invalid_Veneer_Thickness_value__It_must_be_positive_);

                columnSettings.VeneerThickness = Utility.Geometry.Convert_ToAC(vParam.Value);
            }

            AC_BuildingMaterial vmParam = null;
            // Follows the same pattern as the core material at index 0: an invalid material throws
            // rather than being ignored.
            if (DA.GetData(3, ref vmParam))
            {
                if (vmParam.Value.IsValid)
                    columnSettings.VeneerMaterial = vmParam.Value;
                else
                    throw new Exception(GHPluginResources.Missing_Attribute_Settings_Warning_Veneer_Material);
            }

            GH_Integer aParam = null;
            if (DA.GetData(4, ref aParam))
            {
                // 0 and 8 are both accepted, while -1 or 9 throws.
                if (aParam.Value < 0 || aParam.Value > 8)
                    throw new Exception(GHPluginResources.AC_RectangularColumn_SolveInstance_Invalid_Anchor_Point_value__It_must_be_in_range__0_8__);

                columnSettings.AnchorPoint = aParam.Value;
            }

            GH_Number rParam = null;
            if (DA.GetData(5, ref rParam))
            {
                // With UseDegrees on, 90 becomes about 1.5708 radians. No range is enforced, so
                // 450 is stored as about 7.854.
                columnSettings.RotationAngle = (InputParams[5] as Param_Number).UseDegrees ? Rhino.RhinoMath.ToRadians(rParam.Value) : rParam.Value;
            }
            
            AC_Layer layerParam = null;
            if (DA.GetData(6, ref layerParam))
            {
                // Validity is checked first, then hidden, then locked. A layer that is both hidden
                // and locked reports the hidden error.
                if (layerParam.Value.IsValid)
                {
                    if (layerParam.Value.IsHidden)
                        throw new Exception(GHPluginResources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);

                    if (layerParam.Value.IsLocked)
                        throw new Exception(GHPluginResources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);

                    columnSettings.Layer = layerParam.Value;
                }
                else
                {
                    throw new Exception(GHPluginResources.Missing_Attribute_Settings_Warning_Layer);
                }
            }
          
            // A blank instance is always created, so indices 7 to 10 have an object to write to
            // even when index 11 is empty.
            columnSettings.PropertySettings = new PropertySettingsManaged();

            PropertySettingsParamType propertySettingsParam = null;
            // Index 11 is read before 7 to 10 because this line replaces the whole object. Reading
            // it later would discard the ID and other values already assigned.
            if (DA.GetData(11, ref propertySettingsParam))
                columnSettings.PropertySettings = new PropertySettingsManaged(propertySettingsParam.Value);

            GH_String idParam = null;
            // The ID is copied without validation, so an empty string is stored as given.
            if (DA.GetData(7, ref idParam))
            {
                columnSettings.PropertySettings.ID = idParam.Value;
            }

            GH_Integer structuralParam = null;
            if (DA.GetData(8, ref structuralParam))
            {
                // Accepts only 0, 1 or 2. Because of that range check, the short cast below cannot
                // overflow.
                if (structuralParam.Value < 0 || structuralParam.Value > 2)
                    throw new Exception(GHPluginResources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);

                columnSettings.PropertySettings.StructuralFunction = (short)structuralParam.Value;
            }

            GH_Integer positionParam = null;
            if (DA.GetData(9, ref positionParam))
            {
                // Uses the same 0 to 2 range and short cast as the structural function, with its
                // own error message.
                if (positionParam.Value < 0 || positionParam.Value > 2)
                    throw new Exception(GHPluginResources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);

                columnSettings.PropertySettings.Position = (short)positionParam.Value;
            }

            GH_Integer renovationStatusParam = null;
            if (DA.GetData(10, ref renovationStatusParam))
            {
                // Uses the same 0 to 2 range as the two previous integer inputs, so 3 throws the
                // renovation-status error.
                if (renovationStatusParam.Value < 0 || renovationStatusParam.Value > 2)
                    throw new Exception(GHPluginResources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);

                columnSettings.PropertySettings.Renovation = (short)renovationStatusParam.Value;
            }

            // The finished settings are wrapped for output index 0, the only output registered.
            // This line runs only if every check above passed.
            DA.SetData(0, new AC_ColumnSettings(columnSettings));
        }
    }
}
