/*
 * Builds ARCHICAD beam settings for a complex-profile beam from optional Grasshopper inputs, and
 * hosts that builder beside a rectangular variant. AC_ProfileBeam registers eleven inputs and one
 * output. Its SolveInstance reads each input by index, checks it against the chosen profile and
 * the range rules, and writes it into a single BeamSettings, which it emits wrapped in
 * AC_BeamSettings. AC_BeamSettingsComponent holds one of the two states at a time and swaps them
 * from its context menu. It also tags its saved data with a version before the base class
 * serializes the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;
using GH_IO.Serialization;
using GrassHopperConnection;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

namespace PelbeRen
{
    /// <summary>
    /// Component state for profile beams: input indices 0–10 are profile, height, width, axis
    /// offset, profile rotation, layer, ID, structural function, position, renovation and property
    /// settings, and output 0 is the beam settings.
    /// </summary>
    internal sealed class AC_ProfileBeam : AC_SubComponent
    {
        public override Guid Guid
        {
            get { return new Guid( "{E8E08C69-3A40-444C-9FFC-8988C1E74322}" ); }
        }
        public override Bitmap Icon
        {
            get { return Resources.Resources.Settings_Beam_Profile; }
        }
        public override string Name
        {
            get { return Resources.Resources.AC_ProfileBeam_Name_Beam_Settings_Profile; }
        }
        public override string NickName
        {
            get { return Resources.Resources.AC_ProfileBeam_NickName_BeamSetP; }
        }
        public override string Description
        {
            get { return Resources.Resources.AC_ProfileBeam_Description_Define_Settings_of_ARCHICAD_Profile_Beam; }
        }

        /// <summary>
        /// Registration order fixes the indices that SolveInstance passes to DA.GetData, so
        /// inserting or reordering a parameter here shifts every later index there.
        /// </summary>
        public AC_ProfileBeam() : base()
        {
            RegisterInputParam( new AC_ProfilePersistentParam
            {
                Name        = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_Profile,
                NickName    = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_P,
                Description = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_Profile_of_ARCHICAD_Beam,
                Optional    = true
            } );

            RegisterInputParam( new Param_Number
            {
                Name        = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Height,
                NickName    = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_H,
                Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Profile_Height_of_ARCHICAD_Beam,
                Optional    = true
            } );

            RegisterInputParam( new Param_Number
            {
                Name        = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Width,
                NickName    = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_W,
                Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Profile_Width_of_ARCHICAD_Beam,
                Optional    = true
            } );

            RegisterInputParam( new Param_Number
            {
                Name        = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Axis_Offset,
                NickName    = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_AO,
                Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Reference_Axis_Offset_of_ARCHICAD_Beam,
                Optional    = true
            } );

            // SolveInstance reads UseDegrees back from this parameter at run time, so the
            // conversion still follows the parameter if a user switches it to radians.
            RegisterInputParam( new Param_Number
            {
                Name           = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation,
                NickName       = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_PR,
                Description    = Resources.Resources.AC_ProfileBeam_AC_ProfileBeam_Profile_Rotation_of_ARCHICAD_Beam,
                AngleParameter = true,
                UseDegrees     = true,
                Optional       = true
            } );

            RegisterInputParam( new AC_LayerPersistentParam
            {
                Name        = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Layer,
                NickName    = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_Ly,
                Description = Resources.Resources.AC_RectangularBeam_AC_RectangularBeam_The_resulting_ARCHICAD_element_will_be_generated_onto_this_Layer,
                Optional    = true
            } );

            RegisterInputParam( new Param_String
            {
                Name        = Resources.Resources.PropertySettings_InputParam_ID_Name,
                NickName    = Resources.Resources.PropertySettings_InputParam_ID_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_ID_Description,
                Optional    = true
            } );

            RegisterInputParam( new Param_Integer
            {
                Name        = Resources.Resources.PropertySettings_InputParam_Structural_Name,
                NickName    = Resources.Resources.PropertySettings_InputParam_Structural_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Structural_Description,
                Optional    = true
            } );

            RegisterInputParam( new Param_Integer
            {
                Name        = Resources.Resources.PropertySettings_InputParam_Position_Name,
                NickName    = Resources.Resources.PropertySettings_InputParam_Position_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Position_Description,
                Optional    = true
            } );

            RegisterInputParam( new Param_Integer
            {
                Name        = Resources.Resources.PropertySettings_InputParam_Renovation_Name,
                NickName    = Resources.Resources.PropertySettings_InputParam_Renovation_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Renovation_Description,
                Optional    = true
            } );

            RegisterInputParam( new PropertySettingsParameter
            {
                Name        = Resources.Resources.PropertySettingsParameter_Name,
                NickName    = Resources.Resources.PropertySettings_InputParam_Property_NickName,
                Description = Resources.Resources.PropertySettings_InputParam_Property_Description,
                Optional    = true
            } );

            RegisterOutputParam( new AC_BeamSettingsParam
            {
                Name        = Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings,
                NickName    = Resources.Resources.AC_BeamSettingsComponent_FullNamesChanged_S,
                Description = Resources.Resources.AC_BeamSettingsComponent_RegisterOutputParams_Resulting_ARCHICAD_Beam_Settings
            } );
        }

        /// <summary>
        /// Each input is applied only when DA.GetData finds data, so an empty input leaves that
        /// setting as BeamSettings initialises it; any failed check throws a localized message, and
        /// no settings reach the output for that solve.
        /// </summary>
        public override void SolveInstance( IGH_DataAccess DA )
        {
            var settings = new BeamSettings();

            // The structure type is fixed to Profile whatever the inputs are; this is what sets
            // this state apart from the rectangular one.
            settings.StructureType = ModelElemStructureType.Profile;

            {
                AC_Profile ahProfile = null;
                // When the profile input is empty, settings.Profile stays null, and the height and
                // width checks against the profile size below are skipped entirely.
                if( DA.GetData( 0, ref ahProfile ) )
                {
                    // An invalid profile attribute throws instead of being ignored, so a wired but
                    // broken profile never silently yields a profile-less beam.
                    if( ahProfile.Value.IsValid )
                    {
                        // The profile must also be flagged as usable for beams.
                        if( !ahProfile.Value.BeamType )
                            throw new Exception( Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Profile_value__The_selected_Profile_is_incompatible_with_ARCHICAD_Beams_ );
                        settings.Profile = ahProfile.Value;
                    }
                    else
                        throw new Exception( Resources.Resources.Missing_Attribute_Settings_Warning_Profile );
                }
            }

            {
                GH_Number ghNumber = null;
                if( DA.GetData( 1, ref ghNumber ) )
                {
                    // Only negative heights are rejected here; zero passes this check.
                    if( ghNumber.Value < 0.0 )
                        throw new Exception( Resources.Resources.AC_RectangularBeam_SolveInstance_Invalid_Height_value__It_must_be_positive_ );
                    // Together with the next check, the height must be at least the profile's
                    // vertical size, and it may exceed that size only when the profile stretches
                    // vertically. With a vertical size of 0.3: 0.3 passes, 0.25 fails the next
                    // check, and 0.4 fails here unless VerticalStretch is set. The comparison uses
                    // the raw input before Convert_ToAC.
                    if( !( settings.Profile is null ) &&
                       ghNumber.Value > Utility.GetProfileSize( settings.Profile ).verticalSize &&
                       !settings.Profile.VerticalStretch
                      )
                    {
                        throw new Exception( Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Height_value__The_value_of_input_parameter_Height_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Height_or_modify_values_of_parameter_Profile_ );
                    }

                    if( !( settings.Profile is null ) &&
                       ghNumber.Value < Utility.GetProfileSize( settings.Profile ).verticalSize
                    )
                    {
                        throw new Exception(Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Height_value__Height_must_equal_or_be_larger_than_the_profile_s_height_);
                    }
                    
                    // Stored only after every check passes, converted to ARCHICAD units.
                    settings.Height = Utility.Geometry.Convert_ToAC( ghNumber.Value );
                }
            }

            {
                GH_Number ghNumber = null;
                if( DA.GetData( 2, ref ghNumber ) )
                {
                    // The same rules as for height apply, against the profile's horizontal size
                    // and its HorizontalStretch flag.
                    if( ghNumber.Value < 0.0 )
                        throw new Exception( Resources.Resources.AC_RectangularBeam_SolveInstance_Invalid_Width_value__It_must_be_positive_ );
                    if( !( settings.Profile is null ) &&
                       ghNumber.Value > Utility.GetProfileSize( settings.Profile ).horizontalSize &&
                       !settings.Profile.HorizontalStretch
                    )
                    {
                        throw new Exception( Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Width_value__The_value_of_input_parameter_Width_is_incompatible_with_the_Beam_profile__Clear_values_of_parameter_Width_or_modify_values_of_parameter_Profile_ );
                    }

                    if( !( settings.Profile is null ) &&
                       ghNumber.Value < Utility.GetProfileSize( settings.Profile ).horizontalSize )
                    {
                        throw new Exception(Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Width_value__Width_must_equal_or_be_larger_than_the_profile_s_width_);
                    }

                    // Converted the same way as height.
                    settings.Width = Utility.Geometry.Convert_ToAC( ghNumber.Value );
                }
            }

            {
                GH_Number ghNumber = null;
                // The axis offset has no range check, so negative and positive offsets both pass
                // through after conversion.
                if( DA.GetData( 3, ref ghNumber ) )
                    settings.AxisOffset = Utility.Geometry.Convert_ToAC( ghNumber.Value );
            }

            {
                GH_Number ghNumber = null;
                if( DA.GetData( 4, ref ghNumber ) )
                {
                    // If the parameter is not in degree mode, the value is taken as radians and
                    // turned into degrees first; for example, π/2 becomes 90.
                    var profileRotation = ( (Param_Number)InputParams[ 4 ] ).UseDegrees ? ghNumber.Value : RhinoMath.ToDegrees( ghNumber.Value );
                    // Negatives are wrapped once by adding 360, so -90 becomes 270. A value such
                    // as -400 only reaches -40 and is then rejected by the range check, as is
                    // anything above 360; exactly 360 is accepted.
                    profileRotation = profileRotation < 0.0 ? 360.0 + profileRotation : profileRotation;
                    if( profileRotation < 0.0 || profileRotation > 360.0 )
                        throw new Exception( Resources.Resources.AC_ProfileBeam_SolveInstance_Invalid_Profile_Rotation_value__It_must_be_in_range__0_360__ );
                    // Stored in radians after the degree check, so 270 is stored as 3π/2.
                    settings.ProfileRotation = RhinoMath.ToRadians( profileRotation );
                }
            }

            {
                AC_Layer ahLayer = null;
                if( DA.GetData( 5, ref ahLayer ) )
                {
                    // The layer must be a valid attribute that is neither hidden nor locked in
                    // ARCHICAD, checked in that order; any failure throws instead of falling back
                    // to a default layer.
                    if( ahLayer.Value.IsValid )
                    {
                        if( ahLayer.Value.IsHidden )
                            throw new Exception( Resources.Resources.AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_hidden_in_ARCHICAD_ );
                        if( ahLayer.Value.IsLocked )
                            throw new Exception( Resources.Resources.AC_RectangularBeam_SolveInstance_Selected_Layer_is_currently_locked_in_ARCHICAD_ );
                        settings.Layer = ahLayer.Value;
                    }
                    else
                        throw new Exception( Resources.Resources.Missing_Attribute_Settings_Warning_Layer );
                }
            }

            // The default object ensures that inputs 6–9 below always have a
            // PropertySettingsManaged to write into, even when input 10 is empty.
            settings.PropertySettings = new PropertySettingsManaged();

            PropertySettingsParamType paramType = null;

            // Input 10 is read before inputs 6–9 on purpose. A supplied property set becomes the
            // base, and the individual ID, structural, position and renovation inputs then
            // override its fields; reading it later would discard those overrides.
            if(DA.GetData( 10, ref paramType ))
            {
                settings.PropertySettings = new PropertySettingsManaged(paramType.Value);
            }

            {
                GH_String str = null;
                if(DA.GetData(6, ref str))
                {
                    settings.PropertySettings.ID = str.Value;
                }
            }

            {
                GH_Integer integer = null;
                if(DA.GetData(7, ref integer))
                {
                    // Only 0, 1 and 2 are accepted, so the cast to short below cannot truncate.
                    if( integer.Value < 0 || integer.Value > 2 )
                    {
                        throw new Exception( Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Structural_Function_Value );
                    }
                    settings.PropertySettings.StructuralFunction = (short)integer.Value;
                }
            }

            {
                GH_Integer integer = null;
                if(DA.GetData(8, ref integer))
                {
                    // Same 0–2 range as structural function.
                    if(integer.Value < 0 || integer.Value > 2)
                    {
                        throw new Exception(Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Position_Value);
                    }
                    settings.PropertySettings.Position = (short)integer.Value;
                }
            }

            {
                GH_Integer integer = null;
                if(DA.GetData(9, ref integer))
                {
                    // Same 0–2 range for renovation status.
                    if( integer.Value < 0 || integer.Value > 2 )
                    {
                        throw new Exception( Resources.Resources.AC_PropertySettingsComponent_Error_Invalid_Renovation_Status_Value );
                    }
                    settings.PropertySettings.Renovation = (short)integer.Value;
                }
            }

            // The settings are wrapped into the single output at index 0.
            DA.SetData( 0, new AC_BeamSettings( settings ) );
        }
    }

    /// <summary>
    /// Grasshopper component that delegates inputs and solving to a swappable state: rectangular by
    /// default, or complex profile when chosen from the context menu.
    /// </summary>
    public sealed class AC_BeamSettingsComponent : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon
        {
            get { return Resources.Resources.Settings_Beam_General; }
        }
        public override Guid ComponentGuid
        {
            get { return new Guid( "{2533A56F-503B-4191-BC4C-A8AB2D3F95DA}" ); }
        }

        /// <summary>
        /// Written under the key "AC_BeamSettingsComponent" by Write; Read fetches that key but
        /// does not branch on its value.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version( 1, 0, 0 );

        public AC_BeamSettingsComponent()
          : base(
              Resources.Resources.AC_BeamSettings_TypeDescription_Beam_Settings,
              Resources.Resources.AC_BeamSettingsComponent_AC_BeamSettingsComponent_BeamSet,
              Resources.Resources.AC_BeamSettingsComponent_AC_BeamSettingsComponent_Define_Settings_of_ARCHICAD_Beam,
              Resources.Resources.AC_ARCHICAD,
              Resources.Resources.AC_Settings )
        {
        }

        /// <summary>
        /// Each click builds a fresh state instance, so values tied to the previous state's
        /// parameters are not carried over by this method.
        /// </summary>
        private void OnRectangularBeamClicked( Object sender, EventArgs eventArgs )
        {
            SwitchToState( new AC_RectangularBeam(), Resources.Resources.AC_BeamSettingsComponent_OnRectangularBeamClicked_Structure );
        }

        /// <summary>
        /// Passes the same structure label resource as the rectangular handler.
        /// </summary>
        private void OnProfileBeamClicked( Object sender, EventArgs eventArgs )
        {
            SwitchToState( new AC_ProfileBeam(), Resources.Resources.AC_BeamSettingsComponent_OnRectangularBeamClicked_Structure );
        }

        /// <summary>
        /// Adds a submenu with the two structure choices between separators; each item is checked
        /// when the active state is of its type, so exactly one shows as selected.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems( ToolStripDropDown menu )
        {
            base.AppendAdditionalComponentMenuItems( menu );
            GH_DocumentObject.Menu_AppendSeparator( menu );
            var beamMenu = GH_DocumentObject.Menu_AppendItem( menu, Resources.Resources.AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Beam );

            GH_DocumentObject.Menu_AppendItem(
                beamMenu.DropDown,
                Resources.Resources.AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular,
                OnRectangularBeamClicked,
                Resources.Resources.Settings_Beam_ContextMenu_Rectangular,
                true,
                StateManager.ActiveState is AC_RectangularBeam
            );

            GH_DocumentObject.Menu_AppendItem(
                beamMenu.DropDown,
                Resources.Resources.AC_BeamSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile,
                OnProfileBeamClicked,
                Resources.Resources.Settings_Beam_ContextMenu_Profile,
                true,
                StateManager.ActiveState is AC_ProfileBeam
            );
            GH_DocumentObject.Menu_AppendSeparator( menu );
        }

        /// <summary>
        /// Newly placed components start in the rectangular state.
        /// </summary>
        public override IAC_ComponentState CreateDefaultState()
        {
            return new AC_RectangularBeam();
        }

        /// <summary>
        /// The version is fetched but unused. Only a NullReferenceException from that lookup is
        /// tolerated; any other exception propagates and stops loading. In either tolerated case,
        /// base.Read then restores the rest.
        /// </summary>
        public override Boolean Read( GH_IReader reader )
        {
            try
            {
                reader.GetVersion( "AC_BeamSettingsComponent" );
            }
            catch( Exception ex )
            {
                if( ex.GetType() != typeof( NullReferenceException ) )
                    throw;
            }

            return base.Read( reader );
        }

        public override Boolean Write( GH_IWriter writer )
        {
            // The version is set before the base writes, under the same key that Read looks up.
            writer.SetVersion( "AC_BeamSettingsComponent", mVersion );
            return base.Write( writer );
        }
    }
}
