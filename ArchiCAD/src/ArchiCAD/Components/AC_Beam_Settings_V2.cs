/*
 * Produces a Grasshopper component that outputs one beam settings object, built in one of three
 * variants: rectangular, circular or parametric profile. Each variant is a nested sub-component
 * that registers its own optional inputs and a single beam output. Its SolveInstance copies each
 * input that is present into a fresh Model.Settings.Beam by index. The context menu lists the
 * three variants, ticks the one held by StateManager.ActiveState, and calls SwitchToState when
 * another is picked. Read and Write wrap the base serialization with a version entry stored under
 * one fixed key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using CM = ArchiCAD.Resources;
using ICM = ArchiCAD.Resources.ImageResources;
using Beam = ArchiCAD.PersistentParameters.Settings.Beam;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever this class is referenced directly.
    /// Combined with the hidden exposure below, it stays loadable but is kept out of normal use.
    /// </summary>
    [Obsolete]
    public sealed class AC_Beam_Settings_V2 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// The icon comes from the image resources and is shared with no other member in this
        /// class.
        /// </summary>
        protected override Bitmap Icon => ICM.Settings_Beam_General;

        /// <summary>
        /// Grasshopper identifies this component type in saved documents by this Guid, so changing
        /// the literal stops existing definitions from matching it on load.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{09F91074-7883-4AAA-9AD3-D70BE9B3FBFC}");

        /// <summary>
        /// GH_Exposure.hidden keeps the component off the Grasshopper toolbar panels. Instances
        /// already placed in a document still work.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Holds the version that Write stores under the "AC_BeamSettingsComponent" key. It is
        /// assigned only in the constructor and never changed afterward.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion;

        /// <summary>
        /// Passes the localized names, category and subcategory to the base class, together with
        /// the Rectangular sub-component type. The other two variants reach the component only
        /// through the context-menu handlers further down.
        /// </summary>
        public AC_Beam_Settings_V2()
            : base(CM.Resources.AC_Beam_Settings_Comp_Name,
                   CM.Resources.AC_Beam_Settings_Comp_NickName,
                   CM.Resources.AC_Beam_Settings_Comp_Description,
                   CM.Resources.AC_ARCHICAD,
                   CM.Resources.AC_Settings,
                   typeof(Rectangular))
        {
            // Fixed at 2.0.0. Write emits this value, but Read does not compare the version it
            // fetches against it.
            mVersion = new GH_IO.Types.GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Variant that builds a profile-based beam from a parametric profile plus dimensions,
        /// rotation and common element attributes.
        /// </summary>
        private sealed class Profile : AC_SubComponent
        {
            public override string Description => CM.Resources.AC_Beam_Settings_Comp_Profile_Description;

            /// <summary>
            /// Builds a new Guid from the same literal on every access, so the value is constant
            /// for this variant.
            /// </summary>
            public override Guid Guid => new Guid("{22308405-929C-43FF-9510-E4C4CD6817C4}");

            public override Bitmap Icon => ICM.Settings_Beam_Profile;

            public override string Name => CM.Resources.AC_Beam_Settings_Comp_Profile_Name;

            public override string NickName => CM.Resources.AC_Beam_Settings_Comp_Profile_NickName;

            /// <summary>
            /// Registration order defines the input indices 0 through 11 that SolveInstance reads.
            /// Inserting, removing or reordering a RegisterInputParam call shifts every later
            /// index, so the GetData calls must be updated to match. Every input is optional, so
            /// any subset may be connected.
            /// </summary>
            public Profile(Guid parentGuid) : base(parentGuid)
            {
                // Index 0. Its value's Value is copied into settings.ParametricProfile.
                RegisterInputParam(new PersistentParameters.ParametricProfile
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam1_Description,
                    Optional = true
                });
                // Indices 1, 2 and 3 are the three Param_Number inputs, copied into Height, Width
                // and AxisOffset in that order.
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam2_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam3_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam3_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam4_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam4_Description,
                    Optional = true
                });
                // Index 4. This is an angle parameter that starts in degrees. The user can toggle
                // degrees in Grasshopper, so SolveInstance checks UseDegrees at solve time instead
                // of assuming it.
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam6_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam6_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam6_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                // Index 5. It is read as a Ref of Model.Attributes.Layer, and its Value becomes
                // settings.Layer.
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam8_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam8_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_IParam8_Description,
                    Optional = true
                });
                // Index 6, the home story. It uses the story description text shared with the
                // other beam variants.
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = CM.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Beam_Description,
                    Optional = true
                });
                // Indices 7 to 10 are the ID string followed by three integers: structural
                // function, position category and renovation status.
                RegisterInputParam(new Param_String
                {
                    Name = CM.Resources.AC_Settings_Comp_ID_Name,
                    NickName = CM.Resources.AC_Settings_Comp_ID_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = CM.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_Position_Name,
                    NickName = CM.Resources.AC_Settings_Comp_Position_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = CM.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                // Index 11, the property settings, copied as the last field before output.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The only output, so SolveInstance writes its result to output index 0.
                RegisterOutputParam(new Beam
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Profile_OParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Profile_OParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Profile_OParam1_Description
                });
            }

            /// <summary>
            /// Starts from a new settings object marked as a profile beam. Each input is fetched in
            /// turn, and a field is assigned only when GetData returns true. With nothing
            /// connected, the output is a settings object carrying only BeamType and whatever
            /// defaults Model.Settings.Beam has. IsCircleBased is not set here.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // AC_Profile distinguishes this variant from the other two, which both use
                // AC_Basic and tell each other apart through IsCircleBased.
                var settings = new Model.Settings.Beam { BeamType = AC_Elem_Structure.AC_Profile };

                Types.ParametricProfile profile = null;
                // GetData returns false when the optional input has no data. In that case the
                // local stays null and its Value is never read, so missing inputs cannot throw
                // here.
                if (dataAccess.GetData(0, ref profile))
                    settings.ParametricProfile = profile.Value;
                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    settings.Height = height.Value;
                GH_Number width = null;
                if (dataAccess.GetData(2, ref width))
                    settings.Width = width.Value;
                GH_Number axisOffset = null;
                if (dataAccess.GetData(3, ref axisOffset))
                    settings.AxisOffset = axisOffset.Value;
                GH_Number profileRotation = null;
                // The cast assumes index 4 is still the Param_Number registered as an angle.
                // Reordering inputs would make this cast fail. With degrees on, an input of 90
                // becomes RhinoMath.ToRadians(90) ≈ 1.5708. With degrees off, the number passes
                // through unchanged as radians.
                if (dataAccess.GetData(4, ref profileRotation))
                    settings.ProfileRotation = ((Param_Number)InputParams[4]).UseDegrees ?
                        RhinoMath.ToRadians(profileRotation.Value) : profileRotation.Value;
                // Layer and story inputs arrive wrapped in Ref, and only the wrapped Value is
                // stored on the settings.
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                    settings.Layer = layer.Value;
                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(6, ref homeStory))
                    settings.HomeStory = homeStory.Value;
                GH_String id = null;
                if (dataAccess.GetData(7, ref id))
                    settings.Id = id.Value;
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(8, ref structuralFunction))
                    settings.StructuralFunction = structuralFunction.Value;
                GH_Integer positionCategory = null;
                if (dataAccess.GetData(9, ref positionCategory))
                    settings.PositionCategory = positionCategory.Value;
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(10, ref renovationStatus))
                    settings.RenovationStatus = renovationStatus.Value;
                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(11, ref propertySettings))
                    settings.PropertySettings = propertySettings.Value;

                // Exactly one settings object is emitted per solve.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// Variant that builds a basic, non-circular beam from a building material plus rectangular
        /// dimensions. Unlike Profile and Circular, it has no rotation input.
        /// </summary>
        private sealed class Rectangular : AC_SubComponent
        {
            public override string Description => CM.Resources.AC_Beam_Settings_Comp_Rectangular_Description;

            public override Guid Guid => new Guid("{2165F92A-7774-4931-A00F-F69AE794A992}");

            public override Bitmap Icon => ICM.AC_Beam_Settings_Comp_Rectangular_Icon;

            public override string Name => CM.Resources.AC_Beam_Settings_Comp_Rectangular_Name;

            public override string NickName => CM.Resources.AC_Beam_Settings_Comp_Rectangular_NickName;

            /// <summary>
            /// This variant has eleven inputs, indices 0 through 10. Building material takes index
            /// 0 in place of the profile, and there is no angle input, so every common attribute
            /// sits one index lower than in Profile.
            /// </summary>
            public Rectangular(Guid parentGuid) : base(parentGuid)
            {
                // Index 0. It is read as a Ref of Model.Attributes.BuildingMaterial.
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Description,
                    Optional = true
                });
                // Indices 1, 2 and 3 are the numbers copied into Height, Width and AxisOffset.
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_Description,
                    Optional = true
                });
                // Index 4. The layer comes straight after the dimensions because this variant has
                // no rotation input.
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam8_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam8_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_IParam8_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = CM.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Beam_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = CM.Resources.AC_Settings_Comp_ID_Name,
                    NickName = CM.Resources.AC_Settings_Comp_ID_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = CM.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_Position_Name,
                    NickName = CM.Resources.AC_Settings_Comp_Position_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = CM.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The single output at index 0 receives the settings built in SolveInstance.
                RegisterOutputParam(new Beam
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_Description
                });
            }

            /// <summary>
            /// Follows the same pattern as Profile: a field is set only when its optional input
            /// delivered data. The indices here are shifted down by one after the dimensions, so
            /// layer is 4 and property settings is 10.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // AC_Basic together with IsCircleBased = false marks the rectangular case.
                // Circular uses the same BeamType with IsCircleBased = true.
                var settings = new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    IsCircleBased = false
                };

                // A material supplied at index 0 fills BuildingMaterial. This field is not set by
                // the Profile variant.
                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                    settings.BuildingMaterial = buildingMaterial.Value;
                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                    settings.Height = height.Value;
                GH_Number width = null;
                if (dataAccess.GetData(2, ref width))
                    settings.Width = width.Value;
                GH_Number axisOffset = null;
                if (dataAccess.GetData(3, ref axisOffset))
                    settings.AxisOffset = axisOffset.Value;
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                    settings.Layer = layer.Value;
                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(5, ref homeStory))
                    settings.HomeStory = homeStory.Value;
                GH_String id = null;
                if (dataAccess.GetData(6, ref id))
                    settings.Id = id.Value;
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                    settings.StructuralFunction = structuralFunction.Value;
                GH_Integer positionCategory = null;
                if (dataAccess.GetData(8, ref positionCategory))
                    settings.PositionCategory = positionCategory.Value;
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                    settings.RenovationStatus = renovationStatus.Value;
                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(10, ref propertySettings))
                    settings.PropertySettings = propertySettings.Value;

                // One settings object per solve, written to the sole output.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// Variant that builds a basic, circle-based beam from a building material, a radius, an
        /// anchor point, a rotation and a vertical value.
        /// </summary>
        private sealed class Circular : AC_SubComponent
        {
            public override string Description => CM.Resources.AC_Beam_Settings_Comp_Circular_Description;

            public override Guid Guid => new Guid("{F49CFED7-7B3E-4813-8000-7DF717E339E5}");

            public override Bitmap Icon => ICM.AC_Column_Settings_Comp_Circular_Icon;

            public override string Name => CM.Resources.AC_Beam_Settings_Comp_Circular_Name;

            public override string NickName => CM.Resources.AC_Beam_Settings_Comp_Circular_NickName;

            /// <summary>
            /// Twelve inputs, indices 0 through 11. The angle input is at index 3 here, not 4 as in
            /// Profile, and SolveInstance casts that exact index.
            /// </summary>
            public Circular(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial()
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam1_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam2_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam2_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam2_Description,
                    Optional = true
                });
                // Index 2 is an integer, copied into settings.AnchorPoint.
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam3_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam3_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam3_Description,
                    Optional = true
                });
                // Index 3 is the angle input, in degrees by default. The degree setting is checked
                // again at solve time.
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam4_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam4_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam4_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                // Index 4. Its number is copied into settings.VerticalCurveHeight.
                RegisterInputParam(new Param_Number
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam5_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam5_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Attributes.Layer()
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam6_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam6_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_IParam6_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Story()
                {
                    Name = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = CM.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = CM.Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = CM.Resources.AC_Settings_Comp_ID_Name,
                    NickName = CM.Resources.AC_Settings_Comp_ID_NickName,
                    Description = CM.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = CM.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = CM.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_Position_Name,
                    NickName = CM.Resources.AC_Settings_Comp_Position_NickName,
                    Description = CM.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = CM.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = CM.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = CM.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = CM.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                RegisterOutputParam(new Beam
                {
                    Name = CM.Resources.AC_Beam_Settings_Comp_Circular_OParam1_Name,
                    NickName = CM.Resources.AC_Beam_Settings_Comp_Circular_OParam1_NickName,
                    Description = CM.Resources.AC_Beam_Settings_Comp_Circular_OParam1_Description
                });
            }

            /// <summary>
            /// Same fetch-and-assign pattern as the other variants. One input here feeds two
            /// fields, and the rotation is read from index 3.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // IsCircleBased = true is the only flag that separates this variant's output from
                // Rectangular's, since both use AC_Basic.
                var settings = new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    IsCircleBased = true
                };

                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                    settings.BuildingMaterial = buildingMaterial.Value;
                // The one radius input sets both Height and Width to the same value. For example,
                // 0.3 gives Height = 0.3 and Width = 0.3. If the input is absent, neither field is
                // touched.
                GH_Number radius = null;
                if (dataAccess.GetData(1, ref radius))
                {
                    settings.Height = radius.Value;
                    settings.Width = radius.Value;
                }
                GH_Integer anchorPoint = null;
                if (dataAccess.GetData(2, ref anchorPoint))
                    settings.AnchorPoint = anchorPoint.Value;
                GH_Number profileRotation = null;
                // The cast relies on index 3 being the Param_Number angle input. An input of 45
                // with degrees on becomes ≈ 0.7854 radians.
                if (dataAccess.GetData(3, ref profileRotation))
                    settings.ProfileRotation = ((Param_Number)InputParams[3]).UseDegrees ?
                        RhinoMath.ToRadians(profileRotation.Value) : profileRotation.Value;
                GH_Number verticalRadius = null;
                // The value read from index 4 is stored as VerticalCurveHeight.
                if (dataAccess.GetData(4, ref verticalRadius))
                    settings.VerticalCurveHeight = verticalRadius.Value;
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                    settings.Layer = layer.Value;
                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(6, ref homeStory))
                    settings.HomeStory = homeStory.Value;
                GH_String id = null;
                if (dataAccess.GetData(7, ref id))
                    settings.Id = id.Value;
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(8, ref structuralFunction))
                    settings.StructuralFunction = structuralFunction.Value;
                GH_Integer positionCategory = null;
                if (dataAccess.GetData(9, ref positionCategory))
                    settings.PositionCategory = positionCategory.Value;
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(10, ref renovationStatus))
                    settings.RenovationStatus = renovationStatus.Value;
                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(11, ref propertySettings))
                    settings.PropertySettings = propertySettings.Value;

                // Writes the single settings object to output 0.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// Adds a submenu after the base menu items. It holds one entry per variant, and the entry
        /// whose nested type matches StateManager.ActiveState is shown checked.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items come first, so the beam-type submenu appears below them between two
            // separators.
            base.AppendAdditionalComponentMenuItems(menu);

            GH_DocumentObject.Menu_AppendSeparator(menu);

            // The returned item is the parent, and the three variants are added to its DropDown
            // rather than to the top-level menu.
            var beamCategoryMenu = GH_DocumentObject.Menu_AppendItem(
                menu, CM.Resources.AC_Beam_Settings_Comp_ContextMenu);

            // The arguments are text, click handler, image, enabled (always true here) and
            // checked. The checked flag is an `is` test on the active state, so at most one of the
            // three can be ticked.
            GH_DocumentObject.Menu_AppendItem(beamCategoryMenu.DropDown, CM.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular,
                OnRectangularBeamClicked, ICM.Settings_Beam_ContextMenu_Rectangular, true, StateManager.ActiveState is Rectangular);
            GH_DocumentObject.Menu_AppendItem(beamCategoryMenu.DropDown, CM.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular,
                OnCircularBeamClicked, ICM.Settings_Beam_ContextMenu_Circular, true, StateManager.ActiveState is Circular);
            GH_DocumentObject.Menu_AppendItem(beamCategoryMenu.DropDown, CM.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile,
                OnProfileBeamClicked, ICM.Settings_Beam_ContextMenu_Profile, true, StateManager.ActiveState is Profile);

            // The closing separator keeps the submenu visually apart from anything appended after
            // this method.
            GH_DocumentObject.Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Reads the version entry before base.Read but discards the result, so loading never
        /// branches on the stored version.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Only a NullReferenceException from this lookup is swallowed, letting reading
                // continue into base.Read. Any other exception type propagates to the caller.
                reader.GetVersion("AC_BeamSettingsComponent");
            }
            catch (NullReferenceException)
            {
            }

            // Whatever base.Read returns becomes this method's result.
            return base.Read(reader);
        }

        /// <summary>
        /// Stores the version under the same key Read looks up, then defers to base.Write. Renaming
        /// the key in only one of the two methods breaks the pairing.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Writes mVersion, which is 2.0.0 as set in the constructor.
            writer.SetVersion("AC_BeamSettingsComponent", mVersion);

            return base.Write(writer);
        }

        /// <summary>
        /// All three handlers pass the same resource string and false to SwitchToState and differ
        /// only in the target type. That type must be the nested class that the matching menu item
        /// tests with `is`.
        /// </summary>
        private void OnProfileBeamClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Profile), CM.Resources.AC_Beam_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Switches to the rectangular variant, the same type given to the base constructor.
        /// </summary>
        private void OnRectangularBeamClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Rectangular), CM.Resources.AC_Beam_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Switches to the circular variant. After that, its twelve inputs, with the angle at index
        /// 3, replace the current ones.
        /// </summary>
        private void OnCircularBeamClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Circular), CM.Resources.AC_Beam_Settings_Comp_Structure, false);
        }
    }
}
