/*
 * Builds ArchiCAD column settings objects inside Grasshopper through nested subcomponents of
 * AC_Column_Settings, one for each column shape, with menu click handlers that switch the parent
 * to one of them. Each subcomponent's constructor registers its optional inputs and one column
 * settings output, and registration order fixes the index that its SolveInstance later uses to
 * read each input. SolveInstance starts from a new Model.Settings.Column, sets the shape-specific
 * type fields, copies over only the inputs that actually supplied data, and writes the finished
 * object to output 0. Angle inputs are converted from degrees to radians when the parameter's
 * UseDegrees flag is set. Adding, removing or reordering a registration therefore has to be
 * matched by the index numbers in the same subcomponent's SolveInstance.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using System;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Click handler that moves the parent component to the Circular subcomponent. The three
        /// handlers here differ only in the nested type they pass; the resource argument and the
        /// false flag are identical in each.
        /// </summary>
        private void OnCircularColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Circular), Resources.AC_Column_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Click handler that moves the parent to the Profile subcomponent, with the same remaining
        /// arguments as the other handlers.
        /// </summary>
        private void OnProfileColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Profile), Resources.AC_Column_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Click handler that moves the parent to the Rectangular subcomponent, with the same
        /// remaining arguments as the other handlers.
        /// </summary>
        private void OnRectangularColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Rectangular), Resources.AC_Column_Settings_Comp_Structure, false);
        }

        #region Circular

        private sealed partial class Circular : AC_SubComponent
        {
            #region Constructors

            /// <summary>
            /// The parent GUID goes straight to the base class. Registration order sets the input
            /// indices that SolveInstance reads: 0 building material, 1 size number, 2 veneer
            /// thickness, 3 veneer material, 4 anchor point, 5 rotation angle, 6 layer, 7 home
            /// story, 8 ID, 9 structural function, 10 position, 11 renovation status, 12 property
            /// settings. Every input is Optional, so the component still solves when any or all of
            /// them are left unconnected.
            /// </summary>
            public Circular(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_Description,
                    Optional = true
                }
                );
                // Index 1 is the only size input for this shape. SolveInstance writes its value to
                // both Depth and Width.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_Description,
                    Optional = true
                }
                );
                // Index 4 is read as an integer and copied unchanged to AnchorPoint. No range
                // check happens here.
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_Description,
                    Optional = true
                }
                );
                // Index 5 is flagged as an angle that starts in degrees. SolveInstance checks
                // UseDegrees on this live parameter instead of assuming degrees, so if the flag is
                // switched on the parameter, radian input passes through unconverted.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_Description,
                    Optional = true
                }
                );
                // The story input uses the generic story name and nickname shared with other
                // element settings, plus a column-specific description.
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description,
                    Optional = true
                }
                );
                // From here on, the inputs use the shared setting names with column-specific
                // descriptions. Profile registers the same run in the same order, just at lower
                // indices.
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }
                );
                // The single output, index 0, carries the assembled column settings that
                // SolveInstance writes.
                RegisterOutputParam(new PersistentParameters.Settings.Column
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_Description
                }
                );
            }

            #endregion Constructors

            /// <summary>
            /// Reads each input by the index fixed in the constructor. GetData returns false when
            /// an input holds nothing, and then the matching property keeps whatever value the new
            /// Column gives it. Example: if only index 1 is set to 0.5, the result has Depth =
            /// Width = 0.5, ColumnType AC_Basic, IsCircleBased true, and every other field
            /// untouched.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Model.Settings.Column output = new Model.Settings.Column();
                // ColumnType and IsCircleBased are set before any input is read, so even a solve
                // with no connected inputs yields a basic, circle-based column.
                output.ColumnType = Base.AC_Elem_Structure.AC_Basic;
                output.IsCircleBased = true;
                Types.Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial)) output.BuildingMaterial = buildingMaterial.Value;
                GH_Number d = null;
                // The same value goes to both Depth and Width, so the two extents of the circular
                // section always match.
                if (dataAccess.GetData(1, ref d)) { output.Depth = d.Value; output.Width = d.Value; }
                GH_Number veneerThickness = null;
                if (dataAccess.GetData(2, ref veneerThickness)) output.VeneerThickness = veneerThickness.Value;
                Types.Ref<Model.Attributes.BuildingMaterial> veneerMaterial = null;
                if (dataAccess.GetData(3, ref veneerMaterial)) output.VeneerMaterial = veneerMaterial.Value;
                GH_Integer anchorPoint = null;
                if (dataAccess.GetData(4, ref anchorPoint)) output.AnchorPoint = anchorPoint.Value;
                GH_Number rotationAngle = null;
                // The cast assumes InputParams[5] is still the Param_Number registered with
                // AngleParameter. Example: 90 with UseDegrees true becomes RhinoMath.ToRadians(90)
                // ≈ 1.5708; with the flag false, 1.5708 is stored as given.
                if (dataAccess.GetData(5, ref rotationAngle)) output.RotationAngle = ((Param_Number)InputParams[5]).UseDegrees ? RhinoMath.ToRadians(rotationAngle.Value) : rotationAngle.Value;
                Types.Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(6, ref layer)) output.Layer = layer.Value;
                Types.Ref<Model.Viewpoints.Story> home_story = null;
                // The wrapped reference's Value is stored. The Ref wrapper itself is not kept on
                // the settings object.
                if (dataAccess.GetData(7, ref home_story)) output.HomeStory = home_story.Value;
                GH_String id = null;
                if (dataAccess.GetData(8, ref id)) output.Id = id.Value;
                GH_Integer function = null;
                if (dataAccess.GetData(9, ref function)) output.StructuralFunction = function.Value;
                GH_Integer position = null;
                if (dataAccess.GetData(10, ref position)) output.PositionCategory = position.Value;
                GH_Integer renovation = null;
                if (dataAccess.GetData(11, ref renovation)) output.RenovationStatus = renovation.Value;
                Types.AC_PropertySettings propertySettings = null;
                // Index 12 is the last input; it must stay in step with the final registration in
                // the constructor.
                if (dataAccess.GetData(12, ref propertySettings)) output.PropertySettings = propertySettings.Value;

                // Output index 0 is the only output this subcomponent registers.
                dataAccess.SetData(0, output);
            }
        }

        private sealed partial class Circular : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Circular_Description;
            /// <summary>
            /// The GUID is fixed. Grasshopper identifies component types by it, so any other value
            /// would make this a different component type.
            /// </summary>
            public override System.Guid Guid => new System.Guid("{16EEACAC-5E06-40A8-A895-23C009227FBB}");
            public override System.Drawing.Bitmap Icon => ImageResources.AC_Column_Settings_Comp_Circular_Icon;
            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Circular_Name;
            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Circular_NickName;
        }

        #endregion Circular

        #region Profile

        /// <summary>
        /// Profile-based column variant. Unlike Circular, it has no material, veneer or anchor
        /// inputs, and it takes a parametric profile plus separate depth and width.
        /// </summary>
        private sealed class Profile : AC_SubComponent
        {
            #region Properties

            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Profile_Description;

            /// <summary>
            /// The GUID is fixed, like the other variants' GUIDs, because Grasshopper identifies
            /// component types by it.
            /// </summary>
            public override Guid Guid => new Guid("{39F7AEC9-41E2-49F2-B5B1-BD2032066E9E}");

            public override System.Drawing.Bitmap Icon => Resources.ImageResources.AC_Column_Settings_Comp_Profile_Icon;

            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Profile_Name;

            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Profile_NickName;

            #endregion Properties

            #region Constructors

            /// <summary>
            /// The registration order gives the indices read in SolveInstance: 0 parametric
            /// profile, 1 depth, 2 width, 3 rotation angle, 4 layer, 5 home story, 6 ID, 7
            /// structural function, 8 position, 9 renovation status, 10 property settings. All
            /// inputs are Optional.
            /// </summary>
            public Profile(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new PersistentParameters.ParametricProfile
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_Description,
                    Optional = true
                }
                );
                // Index 3 is the angle input here. It starts in degrees and is converted in
                // SolveInstance only while UseDegrees stays true.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                }
                );
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }
                );
                // The single output, index 0, uses the same column settings parameter type as
                // Circular, so downstream code receives one type whatever the shape.
                RegisterOutputParam(new PersistentParameters.Settings.Column
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_Description
                }
                );
            }

            #endregion Constructors

            /// <summary>
            /// Same read-if-present pattern as Circular, shifted to this variant's indices. Only
            /// ColumnType is forced; IsCircleBased is not touched here, so it keeps the new
            /// Column's value. Depth and Width are filled independently: supplying only index 1
            /// sets Depth and leaves Width unchanged.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Model.Settings.Column output = new Model.Settings.Column();
                // AC_Profile is set before any input is read, so the output is marked as a profile
                // column even when no profile is connected.
                output.ColumnType = Base.AC_Elem_Structure.AC_Profile;
                Types.ParametricProfile parametricProfile = null;
                if (dataAccess.GetData(0, ref parametricProfile)) output.ParametricProfile = parametricProfile.Value;
                GH_Number depth = null;
                if (dataAccess.GetData(1, ref depth)) output.Depth = depth.Value;
                GH_Number width = null;
                if (dataAccess.GetData(2, ref width)) output.Width = width.Value;
                GH_Number rotationAngle = null;
                // The cast assumes InputParams[3] is the angle Param_Number. Example: 45 with
                // UseDegrees true becomes about 0.7854 radians.
                if (dataAccess.GetData(3, ref rotationAngle)) output.RotationAngle = ((Param_Number)InputParams[3]).UseDegrees ? RhinoMath.ToRadians(rotationAngle.Value) : rotationAngle.Value;
                Types.Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer)) output.Layer = layer.Value;
                Types.Ref<Model.Viewpoints.Story> home_story = null;
                if (dataAccess.GetData(5, ref home_story)) output.HomeStory = home_story.Value;
                GH_String id = null;
                if (dataAccess.GetData(6, ref id)) output.Id = id.Value;
                GH_Integer function = null;
                if (dataAccess.GetData(7, ref function)) output.StructuralFunction = function.Value;
                GH_Integer position = null;
                if (dataAccess.GetData(8, ref position)) output.PositionCategory = position.Value;
                GH_Integer renovation = null;
                if (dataAccess.GetData(9, ref renovation)) output.RenovationStatus = renovation.Value;

                Types.AC_PropertySettings propertySettings = null;
                // Index 10 is the last input in this variant; the index must follow the final
                // registration in the constructor.
                if (dataAccess.GetData(10, ref propertySettings)) output.PropertySettings = propertySettings.Value;

                // The result goes to output 0, the only output Profile registers.
                dataAccess.SetData(0, output);
            }
        }

        #endregion Profile

        #region Rectangular

        private sealed partial class Rectangular : AC_SubComponent
        {
            #region Properties

            /// <summary>
            /// Rectangular variant, selected through OnRectangularColumnClicked. Its display text
            /// and icon come from its own resource entries.
            /// </summary>
            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Description;

            /// <summary>
            /// The GUID is fixed, like the other variants' GUIDs, because Grasshopper identifies
            /// component types by it.
            /// </summary>
            public override Guid Guid => new Guid("{3B4EFF69-8DD6-4E3D-8C6B-AC723B42F6B2}");

            public override System.Drawing.Bitmap Icon => Resources.ImageResources.AC_Column_Settings_Comp_Rectangular_Icon;

            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Name;

            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Rectangular_NickName;

            #endregion Properties
        }

        #endregion Rectangular
    }
}
