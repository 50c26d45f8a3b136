/*
 * Implements the profile-column state of the column settings component. It declares ten optional
 * inputs and one column-settings output, then turns whatever inputs are supplied into a
 * ColumnSettings value. SolveInstance reads inputs strictly by index, so the registration order in
 * the constructor is the contract between the two methods. Each input that is present is validated
 * before it is copied, and any failure throws with a localized message before an output is set.
 * Core dimensions are checked against the selected profile's size, and the individual property
 * inputs are laid over an optional property bundle.
 */
namespace PelbeRen
{
    using System;
    using Grasshopper.Kernel;
    using Grasshopper.Kernel.Parameters;
    using Grasshopper.Kernel.Types;
    using GrassHopperConnection;
    using ArchiCADAttributes;
    using Resources;
    using Rhino;

    internal sealed class AC_ProfileColumn : AC_SubComponent
    {
        #region Component (overrides)

        public override Guid Guid => new Guid("{5CD25B39-473C-4E83-9611-FC7147FC39C4}");

        public override System.Drawing.Bitmap Icon => Resources.Resources.Settings_Column_Profile;

        public override string Name => Resources.Resources.AC_ProfileColumn_Name_Column_Settings_Profile;

        public override string NickName => Resources.Resources.AC_ProfileColumn_NickName_ColumnSetP;

        public override string Description => Resources.Resources.AC_ProfileColumn_Description_Define_Settings_of_ARCHICAD_Profile_Column;

        #endregion

        /// <summary>
        /// Registration order fixes the indices that SolveInstance reads: 0 profile, 1 core
        /// dimension 1, 2 core dimension 2, 3 rotation angle, 4 layer, 5 ID, 6 structural function,
        /// 7 position, 8 renovation status, 9 property bundle. Inserting or reordering a parameter
        /// here shifts every later index that SolveInstance uses.
        /// </summary>
        public AC_ProfileColumn()
        {
            RegisterInputParam(new AC_ProfilePersistentParam
            {
                Name = Resources.Resources.AC_Profile,
                NickName = Resources.Resources.AC_Profile_P,
                Description = Resources.Resources.AC_ProfileColumn_AC_ProfileColumn_Profile_of_ARCHICAD_Column,
                Optional = true
            });
            RegisterInputParam(new Param_Number
            {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_D1,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_1_of_ARCHICAD_Column,
                Optional = true
            });
            RegisterInputParam(new Param_Number
            {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_D2,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Core_Dimension_2_or_Diameter_of_ARCHICAD_Column,
                Optional = true
            });
            // Marked as an angle in degrees by default. SolveInstance still reads UseDegrees at
            // solve time, because the flag lives on the parameter object and a user-switched unit
            // must be honoured.
            RegisterInputParam(new Param_Number
            {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_RA,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Rotation_Angle_about_Axis_of_ARCHICAD_Column,
                AngleParameter = true,
                UseDegrees = true,
                Optional = true
            });
            RegisterInputParam(new AC_LayerPersistentParam
            {
                Name = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Layer,
                NickName = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_Ly,
                Description = Resources.Resources.AC_RectangularColumn_AC_RectangularColumn_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
                Optional = true
            });

            IGH_Param parameter = new Param_String
            {
                Name = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true,
            };
            RegisterInputParam(parameter);

            parameter = new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true,
            };
            RegisterInputParam(parameter);

            parameter = new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true,
            };
            RegisterInputParam(parameter);

            parameter = new Param_Integer
            {
                Name = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true,
            };
            RegisterInputParam(parameter);

            RegisterInputParam(new PropertySettingsParameter
            {
                Name = Resources.Resources.PropertySettingsParameter_Name,
                NickName = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true,
            });

            // The single output at index 0 carries the assembled settings wrapped in
            // AC_ColumnSettings.
            RegisterOutputParam(new AC_ColumnSettingsParam
            {
                Name = Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings,
                NickName = Resources.Resources.AC_ColumnSettingsComponent_FullNamesChanged_S,
                Description = Resources.Resources.AC_ColumnSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Column_Settings
            });
        }

        /// <summary>
        /// Every input is optional. GetData returns false for a missing input, and the matching
        /// field of the result is then left untouched.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            // The structure type is fixed for this state, whatever the inputs are.
            var returnValue = new ColumnSettings {StructureType = ModelElemStructureType.Structure2D};

            AC_Profile profile = null;
            // A supplied profile must be valid and must be usable for columns; otherwise the solve
            // stops with the matching message.
            if (DA.GetData(0, ref profile))
            {
                if (!profile.Value.IsValid)
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Profile);
                }

                if (!profile.Value.ColumnType)
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Columns_);
                }

                // Stored before the core dimensions are read, because both dimension checks below
                // consult returnValue.Profile. Without a profile those checks only reject negative
                // values.
                returnValue.Profile = profile.Value;
            }

            GH_Number coreDepth = null;
            if (DA.GetData(1, ref coreDepth))
            {
                if (coreDepth.Value < 0)
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__It_must_be_positive_);
                }

                // With a profile set, depth may exceed the profile's horizontal size only if the
                // profile stretches horizontally, and it may never be smaller. Example with a
                // horizontal size of 0.3: an input of 0.4 on a non-stretching profile fails here,
                // 0.2 fails the next check, and 0.3 passes both.
                if (!(returnValue.Profile == null) &&
                    (coreDepth.Value > Utility.GetProfileSize(returnValue.Profile).horizontalSize) &&
                    !returnValue.Profile.HorizontalStretch)
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__The_value_of_input_parameter_Core_Dimension_1_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_1_or_modify_values_of_parameter_Profile_);
                }

                if (!(returnValue.Profile == null) &&
                    (coreDepth.Value < Utility.GetProfileSize(returnValue.Profile).horizontalSize))
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_1_value__Depth_must_equal_or_be_larger_than_the_profile_s_depth_);
                }

                // The checks above compare the raw input value; only the stored depth goes through
                // Convert_ToAC.
                returnValue.Depth = Utility.Geometry.Convert_ToAC(coreDepth.Value);
            }

            GH_Number coreWidth = null;
            if (DA.GetData(2, ref coreWidth))
            {
                if (coreWidth.Value < 0)
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__It_must_be_positive_);
                }

                // Same rule as for depth, but checked against the profile's vertical size and
                // VerticalStretch. Width pairs with the vertical size and depth with the
                // horizontal size.
                if (!(returnValue.Profile == null) &&
                    (coreWidth.Value > Utility.GetProfileSize(returnValue.Profile).verticalSize) &&
                    !returnValue.Profile.VerticalStretch)
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__The_value_of_input_parameter_Core_Dimension_2_is_incompatible_with_the_Column_profile__Clear_values_of_parameter_Core_Dimension_2_or_modify_values_of_parameter_Profile_);
                }

                if (!(returnValue.Profile == null) &&
                    (coreWidth.Value < Utility.GetProfileSize(returnValue.Profile).verticalSize))
                {
                    throw new Exception(Resources.Resources.AC_ProfileColumn_SolveInstance_Invalid_Core_Dimension_2_value__Width_must_equal_or_be_larger_than_the_profile_s_width_);
                }

                returnValue.Width = Utility.Geometry.Convert_ToAC(coreWidth.Value);
            }

            GH_Number rotationAngle = null;
            if (DA.GetData(3, ref rotationAngle))
            {
                // Stored in radians. With UseDegrees on, an input of 90 becomes about 1.5708; with
                // it off, the value is taken as radians already.
                returnValue.RotationAngle = ((Param_Number)InputParams[3]).UseDegrees
                    ? RhinoMath.ToRadians(rotationAngle.Value)
                    : rotationAngle.Value;
            }

            AC_Layer layer = null;
            // A layer is accepted only if it is valid, visible and unlocked, checked in that
            // order. A layer that is both hidden and locked therefore reports the hidden error.
            if (DA.GetData(4, ref layer))
            {
                if (!layer.Value.IsValid)
                {
                    throw new Exception(Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }

                if (layer.Value.IsHidden)
                {
                    throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                }

                if (layer.Value.IsLocked)
                {
                    throw new Exception(Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                }

                returnValue.Layer = layer.Value;
            }

            // A default PropertySettingsManaged is created even without property input, so the ID,
            // function, position and renovation assignments below always have an object to write
            // into.
            returnValue.PropertySettings = new PropertySettingsManaged();

            PropertySettingsParamType property = null;
            // Index 9 is read before indices 5 to 8 because the bundle replaces the whole object.
            // The individual inputs that follow then override the matching fields in it; reading
            // them first would let the bundle discard them.
            if (DA.GetData(9, ref property))
            {
                returnValue.PropertySettings = new PropertySettingsManaged(property.Value);
            }

            GH_String param = null;
            if (DA.GetData(5, ref param))
            {
                returnValue.PropertySettings.ID = param.Value;
            }

            GH_Integer functionParam = null;
            if (DA.GetData(6, ref functionParam))
            {
                // The accepted range is 0 to 2 inclusive, so 3 or -1 throws. The range check also
                // keeps the cast to short below from losing data.
                if (functionParam.Value < 0 || functionParam.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }

                returnValue.PropertySettings.StructuralFunction = (short)functionParam.Value;
            }

            GH_Integer positionParam = null;
            if (DA.GetData(7, ref positionParam))
            {
                // Same 0 to 2 range as the structural function.
                if (positionParam.Value < 0 || positionParam.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }

                returnValue.PropertySettings.Position = (short)positionParam.Value;
            }

            GH_Integer renovationParam = null;
            if (DA.GetData(8, ref renovationParam))
            {
                if (renovationParam.Value < 0 || renovationParam.Value > 2)
                {
                    throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }

                returnValue.PropertySettings.Renovation = (short)renovationParam.Value;
            }

            // Reached only if no check above has thrown.
            DA.SetData(0, new AC_ColumnSettings(returnValue));
        }
    }
}
