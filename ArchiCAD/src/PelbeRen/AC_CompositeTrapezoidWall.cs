/*
 * Grasshopper component that turns up to ten optional inputs into one wall-settings output, with
 * the structure type fixed to composite and the wall type fixed to trapezoid. The constructor
 * registers the inputs in a set order, and SolveInstance reads them back by position, so the two
 * lists must stay aligned. Each input is checked as it is read, and any failed check throws, which
 * ends the solve before the output is set. Inputs left unconnected leave the matching field of the
 * new WallSettings at its default.
 */
using Grasshopper.Kernel;
using System;
using System.Drawing;

namespace PelbeRen
{
    class AC_CompositeTrapezoidWall : PelbeRen.AC_SubComponent
    {
        /// <summary>
        /// Fixed identifier Grasshopper uses to recognise this component type, including in saved
        /// definitions, so it must not change once in use.
        /// </summary>
        public override Guid Guid
        {
            get { return new Guid("{BD466419-381A-4B20-9593-0AF5D0D5ABF0}"); }
        }

        public override Bitmap Icon
        {
            get { return PelbeRen.Resources.Resources.Settings_Wall_Composite; }
        }

        public override string Name
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeSlantedWall_Name_Wall_Settings_Composite; }
        }

        public override string NickName
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeSlantedWall_NickName_WallSetC; }
        }

        public override string Description
        {
            get { return PelbeRen.Resources.Resources.AC_CompositeSlantedWall_Description_Define_Settings_of_ARCHICAD_Composite_Wall; }
        }


        /// <summary>
        /// Registration order sets the input indices used in SolveInstance: 0 composite, 1 height,
        /// 2 thickness, 3 second thickness, 4 layer, 5 ID, 6 structural, 7 position, 8 renovation,
        /// 9 property settings. Inserting or reordering a registration shifts these indices, and
        /// SolveInstance must be changed to match.
        /// </summary>
        public AC_CompositeTrapezoidWall()
        {
            RegisterInputParam(new PelbeRen.ArchiCADAttributes.AC_CompositePersistentParam()
            {
                Name = PelbeRen.Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite,
                NickName = PelbeRen.Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_C,
                Description = PelbeRen.Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite_of_ARCHICAD_Wall,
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


            // Second thickness input, stored in ThicknessTrapezoid alongside the ordinary
            // thickness at index 2.
            RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Number()
            {
                Name = PelbeRen.Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Thickness_Trapezoid,
                NickName = PelbeRen.Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_ThT,
                Description = PelbeRen.Resources.Resources.AC_BasicTrapezoidWall_AC_BasicTrapezoidWall_Second_Thickness_of_Trapezoid_ARCHICAD_Wall,
                Optional = true
            });


            RegisterInputParam(new PelbeRen.ArchiCADAttributes.AC_LayerPersistentParam()
            {
                Name = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Layer,
                NickName = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_Ly,
                Description = PelbeRen.Resources.Resources.AC_BasicSlantedWall_AC_BasicSlantedWall_The_resulting_ARCHICAD_Wall_will_be_generated_onto_this_Layer,
                Optional = true,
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
           

            // Single output, filled as index 0 by the SetData call at the end of SolveInstance.
            RegisterOutputParam(new AC_WallSettingsParam()
            {
                Name = PelbeRen.Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings,
                NickName = PelbeRen.Resources.Resources.AC_WallSettingsComponent_FullNamesChanged_S,
                Description = PelbeRen.Resources.Resources.AC_WallSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Wall_Settings,
            });
        }


        /// <summary>
        /// Starts from a fresh WallSettings on every solve, so nothing carries over between runs.
        /// The three type fields are set before any input is read and do not depend on the inputs.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA)
        {
            WallSettings wallSettings = new WallSettings();
            wallSettings.StructureType = GrassHopperConnection.ModelElemStructureType.Composite;
            wallSettings.WallType = (int)WallType.Trapezoid;
            wallSettings.ProfileType = (int)PelbeRen.ArchiCADAttributes.ProfileType.CompositeStructure;

            PelbeRen.ArchiCADAttributes.AC_Composite gh_AC_Composite = null;
            // The composite is read first because the two thickness checks below only apply once
            // wallSettings.Composite has been set here.
            if (DA.GetData(0, ref gh_AC_Composite))
            {
                // An invalid composite and a composite whose UseForWall flag is false both throw,
                // each with its own message. Only a valid, wall-compatible composite is stored.
                if (gh_AC_Composite.Value.IsValid)
                {
                    if (gh_AC_Composite.Value.UseForWall == false)
                    {
                        throw new Exception(PelbeRen.Resources.Resources.AC_CompositeSlantedWall_SolveInstance_Invalid_Composite_value__The_selected_Composite_is_incompatible_with_ARCHICAD_Walls_);
                    }
                    wallSettings.Composite = gh_AC_Composite.Value;
                }
                else
                {
                    throw new Exception(PelbeRen.Resources.Resources.Missing_Attribute_Settings_Warning_Composite);
                }
            }

            Grasshopper.Kernel.Types.GH_Number gh_Height = null;
            if (DA.GetData(1, ref gh_Height))
            {
                // Only negative heights are rejected, so zero passes this check. The value is
                // converted with Convert_ToAC only after it has been checked.
                if (gh_Height.Value < 0.0)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_BasicSlantedWall_SolveInstance_Invalid_Height_value__It_must_be_positive_);
                }
                wallSettings.Height = Utility.Geometry.Convert_ToAC(gh_Height.Value);
            }

            Grasshopper.Kernel.Types.GH_Number gh_Thickness = null;
            if (DA.GetData(2, ref gh_Thickness))
            {
                // Thickness has only a lower bound, the value from GetCompoziteThickness, and only
                // when a composite was supplied. For example, with a composite thickness of 0.3,
                // an input of 0.25 throws and 0.3 passes. Without a composite, no bound is applied
                // here. The comparison uses the input value before conversion.
                if ((wallSettings.Composite != null) && (gh_Thickness.Value < Utility.GetCompoziteThickness(wallSettings.Composite)))
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_value__Thickness_must_equal_or_be_larger_than_the_composite_thickness_);
                }
                wallSettings.Thickness = Utility.Geometry.Convert_ToAC(gh_Thickness.Value);
            }

            Grasshopper.Kernel.Types.GH_Number gh_ThicknessTrapezoid = null;
            if (DA.GetData(3, ref gh_ThicknessTrapezoid))
            {
                // Same lower bound as the thickness above, applied separately to the second
                // thickness. The two thickness values are never compared with each other.
                if ((wallSettings.Composite != null) && (gh_ThicknessTrapezoid.Value < Utility.GetCompoziteThickness(wallSettings.Composite)))
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_CompositeTrapezoidWall_SolveInstance_Invalid_Thickness_Trapezoid_value__Thickness_Trapezoid_must_equal_or_be_larger_than_the_composite_thickness_);
                }
                wallSettings.ThicknessTrapezoid = Utility.Geometry.Convert_ToAC(gh_ThicknessTrapezoid.Value);
            }

            PelbeRen.ArchiCADAttributes.AC_Layer gh_Layer = null;
            if (DA.GetData(4, ref gh_Layer))
            {
                // A layer input must be valid, visible and unlocked, and each failure throws its
                // own message. The hidden check comes before the locked one, so a layer that is
                // both hidden and locked reports as hidden.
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

            // Property settings start empty, and a connected property-settings input at index 9
            // replaces them wholesale. This must happen before the ID, structural, position and
            // renovation inputs are applied, because those write into this object. Applied first,
            // they would be lost when the object is replaced.
            wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged();
            PropertySettingsParamType paramType = null;
            if (DA.GetData(9, ref paramType))
            {
                wallSettings.PropertySettings = new GrassHopperConnection.PropertySettingsManaged(paramType.Value);
            }

            Grasshopper.Kernel.Types.GH_String gh_ID = null;
            if (DA.GetData(5, ref gh_ID))
            {
                // The ID string is stored without any check and overrides the ID carried by the
                // property-settings input.
                wallSettings.PropertySettings.ID = gh_ID.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer gh_Structural = null;
            if (DA.GetData(6, ref gh_Structural))
            {
                // Accepts only 0, 1 or 2, so a value such as 3 or -1 throws. The range check also
                // keeps the cast to short below lossless.
                if (gh_Structural.Value < 0 ||
                    gh_Structural.Value > 2)
                {
                    throw new Exception(PelbeRen.Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value);
                }
                wallSettings.PropertySettings.StructuralFunction = (short)gh_Structural.Value;
            }

            Grasshopper.Kernel.Types.GH_Integer gh_Position = null;
            if (DA.GetData(7, ref gh_Position))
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
            if (DA.GetData(8, ref gh_Renovation))
            {
                // Same 0 to 2 range. As with the other individual inputs, a value here overrides
                // the one carried by the property-settings input.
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
