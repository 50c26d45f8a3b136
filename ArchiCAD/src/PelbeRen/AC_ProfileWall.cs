/*
 * Grasshopper component that turns up to nine optional inputs into one wall-settings output for a
 * wall built from a custom profile, with the structure type fixed to profile and the wall type to
 * normal. The constructor's registration order defines the input indices that SolveInstance reads
 * back, so both must change together. Height and thickness are checked against the size of the
 * supplied profile, which is why the profile is read first. Any failed check throws before the
 * output is set, and unconnected inputs leave their WallSettings field at its default.
 */
using Grasshopper.Kernel;
using System;
using System.Drawing;

namespace PelbeRen
{
    class AC_ProfileWall : PelbeRen.AC_SubComponent
    {
        /// <summary>
        /// Fixed identifier Grasshopper uses to recognise this component type, including in saved
        /// definitions, so it must not change once in use.
        /// </summary>
        public override Guid Guid
        {
            get { return new Guid("{1E172F6B-7A5F-47BC-A915-BB62533EB818}"); }
        }

        public override Bitmap Icon
        {
            get { return PelbeRen.Resources.Resources.Settings_Wall_Profile; }
        }

        public override string Name
        {
            get { return PelbeRen.Resources.Resources.AC_ProfileWall_Name_Wall_Settings_Profile; }
        }

        public override string NickName
        {
            get { return PelbeRen.Resources.Resources.AC_ProfileWall_NickName_WallSetP; }
        }

        public override string Description
        {
            get { return PelbeRen.Resources.Resources.AC_ProfileWall_Description_Define_Settings_of_ARCHICAD_Profile_Wall; }
        }


        /// <summary>
        /// Input indices: 0 profile, 1 height, 2 thickness, 3 layer, 4 ID, 5 structural, 6
        /// position, 7 renovation, 8 property settings. Unlike the composite trapezoid component
        /// there is no second thickness, so every index after thickness is one lower than there.
        /// </summary>
        public AC_ProfileWall()
        {
            RegisterInputParam(new PelbeRen.ArchiCADAttributes.AC_ProfilePersistentParam()
            {
                Name = PelbeRen.Resources.Resources.AC_Profile,
                NickName = PelbeRen.Resources.Resources.AC_Profile_P,
                Description = PelbeRen.Resources.Resources.AC_ProfileWall_AC_ProfileWall_Profile_of_ARCHICAD_Wall,
                Optional = true
            });


            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height,
                NickName = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_H,
                Description = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Height_of_ARCHICAD_Wall,
                Optional = true
            });


            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness,
                NickName = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Th,
                Description = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Thickness_of_ARCHICAD_Wall,
                Optional = true
            });


            RegisterInputParam(new PelbeRen.ArchiCADAttributes.AC_LayerPersistentParam()
            {
                Name = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Layer,
                NickName = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Ly,
                Description = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_The_resulting_ARCHICAD_Wall_will_be_generated_onto_this_Layer,
                Optional = true
            });

            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional = true
            });

            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional = true
            });

            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional = true
            });

            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer
            {
                Name = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional = true
            });

            RegisterInputParam(new PropertySettingsParameter
            {
                Name = PelbeRen.Resources.Resources.PropertySettingsParameter_Name,
                NickName = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = PelbeRen.Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional = true
            });

            // Single output, filled as index 0 at the end of SolveInstance.
            RegisterOutputParam(new AC_WallSettingsParam()
            {
                Name = PelbeRen.Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings,
                NickName = PelbeRen.Resources.Resources.AC_WallSettingsComponent_FullNamesChanged_S,
                Description = PelbeRen.Resources.Resources.AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings,
            });
        }


        /// <summary>
        /// A new WallSettings is built on each solve, and its three type fields are fixed before
        /// any input is read.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            WallSettings wallSettings = new WallSettings();
            wallSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Profile;
            wallSettings.WallType = (int)WallType.Normal;
            wallSettings.ProfileType = (int)PelbeRen.ArchiCADAttributes.ProfileType.CustomProfile;

            PelbeRen.ArchiCADAttributes.AC_Profile gh_Profile = null;
            // Read first because the height and thickness checks use wallSettings.Profile, which
            // stays null when no profile is connected.
            if (DA.GetData(0, ref gh_Profile))
            {
                if (gh_Profile.Value.IsValid)
                {
                    // A profile whose WallType flag is false cannot be used for walls and throws.
                    // An invalid profile throws a separate missing-attribute message.
                    if (gh_Profile.Value.WallType == false)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_ProfileWall_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Walls_);
                    }
                    wallSettings.Profile = gh_Profile.Value;
                }
                else
                {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Profile);
                }
            }

            Grasshopper.Kernel.Types.GH_Number gh_Height = null;
            if (DA.GetData(1, ref gh_Height))
            {
                // Negative heights are rejected. With no profile set, zero or any positive height
                // passes.
                if (gh_Height.Value < 0.0)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_);
                }
                // With a profile, this check and the next bound height by the profile's vertical
                // size: height may never be smaller, and may be larger only when VerticalStretch
                // is true. Example with a vertical size of 3.0 and no stretch: 3.5 fails here, 2.5
                // fails the next check, and only 3.0 passes. With stretch, both 3.5 and 3.0 pass.
                // GetProfileSize is called anew in each check.
                if (wallSettings.Profile != null && gh_Height.Value > Utility.GetProfileSize(wallSettings.Profile).verticalSize && wallSettings.Profile.VerticalStretch == false)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_ProfileWall_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_);
                }
                if (wallSettings.Profile != null && gh_Height.Value < Utility.GetProfileSize(wallSettings.Profile).verticalSize)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_ProfileWall_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_);
                }
                // Conversion with Convert_ToAC happens only after all checks, which compare the
                // unconverted input against GetProfileSize.
                wallSettings.Height = Utility.Geometry.Convert_ToAC(gh_Height.Value);
            }

            Grasshopper.Kernel.Types.GH_Number gh_Thickness = null;
            if (DA.GetData(2, ref gh_Thickness))
            {
                // Negative thickness is rejected before any comparison with the profile.
                if (gh_Thickness.Value < 0.0)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Thickness_value__It_must_be_positive_);
                }
                // Same pattern as height, using the profile's horizontal size and
                // HorizontalStretch. With a size of 0.2 and no stretch, only 0.2 passes; with
                // stretch, any value of 0.2 or more passes.
                if (wallSettings.Profile != null && gh_Thickness.Value > Utility.GetProfileSize(wallSettings.Profile).horizontalSize && wallSettings.Profile.HorizontalStretch == false)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_ProfileWall_SolveInstance_Invalid_Thickness_value__The_value_of_input_parameter_Thickness_is_incompatible_with_the_Wall_profile__Clear_values_of_parameter_Thickness_or_modify_values_of_parameter_Profile_);
                }
                if (wallSettings.Profile != null && gh_Thickness.Value < Utility.GetProfileSize(wallSettings.Profile).horizontalSize)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_ProfileWall_SolveInstance_Invalid_Thickness_value__Height_must_equal_or_be_larger_than_the_profile_s_thickness_);
                }
                wallSettings.Thickness = Utility.Geometry.Convert_ToAC(gh_Thickness.Value);
            }

            PelbeRen.ArchiCADAttributes.AC_Layer gh_Layer = null;
            if (DA.GetData(3, ref gh_Layer))
            {
                // The layer must be valid, visible and unlocked. Hidden is tested first, so a
                // layer that is both hidden and locked reports as hidden.
                if (gh_Layer.Value.IsValid)
                {
                    if (gh_Layer.Value.IsHidden)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_hidden_in_ARCHICAD_);
                    }
                    if (gh_Layer.Value.IsLocked)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_Selected_Layer_is_currently_locked_in_ARCHICAD_);
                    }
                    wallSettings.Layer = gh_Layer.Value;
                }
                else
                {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Layer);
                }
            }

            // Empty property settings are replaced wholesale by a connected property-settings
            // input at index 8. This happens before ID, structural, position and renovation are
            // written. As a result, those individual inputs override matching fields from the
            // connected settings instead of being overwritten by them.
            wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType paramType = null;
            if (DA.GetData(8, ref paramType))
            {
                wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(paramType.Value);
            }

            Grasshopper.Kernel.Types.GH_String gh_ID = null;
            if (DA.GetData(4, ref gh_ID))
            {
                // The ID string is stored without any check.
                wallSettings.PropertySettings.ID = gh_ID.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer gh_Structural = null;
            if (DA.GetData(5, ref gh_Structural))
            {
                // Accepts only 0, 1 or 2, and other values such as 3 throw. The range check also
                // keeps the cast to short lossless.
                if (gh_Structural.Value < 0 ||
                    gh_Structural.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }
                wallSettings.PropertySettings.StructuralFunction = (short)gh_Structural.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer gh_Position = null;
            if (DA.GetData(6, ref gh_Position))
            {
                // Same 0 to 2 range as the structural input.
                if (gh_Position.Value < 0 ||
                    gh_Position.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                }
                wallSettings.PropertySettings.Position = (short)gh_Position.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer gh_Renovation = null;
            if (DA.GetData(7, ref gh_Renovation))
            {
                // Same 0 to 2 range. This is the last input applied before the single output is
                // set.
                if (gh_Renovation.Value < 0 ||
                    gh_Renovation.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value);
                }
                wallSettings.PropertySettings.Renovation = (short)gh_Renovation.Value;
            }

            // Set output parameters
            DA.SetData(0, new AC_WallSettings(wallSettings));
        }
    }
}
