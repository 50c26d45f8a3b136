/*
 * Builds Grasshopper parameters that fill in the fields of an ARCHICAD column settings object and
 * wraps them in a settings component. The component passes its display strings and the
 * SC_Rectangular_TopHorizontalCut_BottomHorizontalCut type to its base. It adds the active state's
 * menu items to the context menu and writes a version tag when it is saved. SC_Base registers the
 * inputs shared by its subclasses plus one output. Each ParamFactory property pairs a fresh
 * parameter with a lambda that copies an incoming value, sometimes converted, onto the settings'
 * Value.
 */
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon => ImageResources.Settings_Column_General;
        /// <summary>
        /// Write stores this version under the "AC_ColumnSettingsComponent" key, and Read fetches
        /// that key but does not use the result.
        /// </summary>
        private readonly GH_Version mVersion;
        public override Guid ComponentGuid => new Guid("{27FEEA56-8919-4E85-A26E-01B3460C0040}");

        /// <summary>
        /// The last base argument hands the base class the
        /// SC_Rectangular_TopHorizontalCut_BottomHorizontalCut type alongside the localized name,
        /// nickname, description, category and subcategory strings.
        /// </summary>
        public AC_Column_Settings() : base(
            Resources.AC_Column_Settings_Comp_Name,
            Resources.AC_Column_Settings_Comp_NickName,
            Resources.AC_Column_Settings_Comp_Description,
            Resources.AC_ARCHICAD, Resources.AC_Settings, typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut))
        {
            // Fixed at 2.0.0, so every save writes the same tag regardless of what version a file
            // was loaded with.
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // The base items come first, so the state-specific entries always follow them.
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            // The active state's items are bracketed by separators so they form their own group
            // after the base entries.
            StateManager.ActiveState.AppendMenuItems(menu);
            Menu_AppendSeparator(menu);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The returned version is discarded, so this call only probes for the key and has
                // no effect on how the base reads the data.
                reader.GetVersion("AC_ColumnSettingsComponent");
            }
            catch (NullReferenceException)
            {
                //Usually happens when the component falls into old version (that doesnt store this attribute)
            }

            // Runs whether or not the version key was found, so files without the tag still load.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the string Read asks for; it is set on the same writer before the
            // base writes its own data.
            writer.SetVersion("AC_ColumnSettingsComponent", mVersion);
            return base.Write(writer);
        }

        private abstract partial class SC_Base : AC_SubComponent<Settings<Model.Settings.Column>>
        {
            /// <summary>
            /// Registers eight shared inputs and one output in this order. Each ParamFactory access
            /// builds a new parameter instance, so no two sub-components share a parameter object.
            /// </summary>
            public SC_Base(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.Rotation);
                RegisterInputParam(ParamFactory.Layer);
                RegisterInputParam(ParamFactory.HomeStory);
                RegisterInputParam(ParamFactory.Id);
                RegisterInputParam(ParamFactory.StructuralFunction);
                RegisterInputParam(ParamFactory.PositionCategory);
                RegisterInputParam(ParamFactory.RenovationStatus);
                RegisterInputParam(ParamFactory.PropertySettings);
                RegisterOutputParam(ParamFactory.Output);
            }

            protected static partial class ParamFactory
            {
                /// <summary>
                /// Creates a new building-material reference parameter on every access; the lambda
                /// stores the reference's inner value as the column's building material.
                /// </summary>
                public static ISC_Parameter BuildingMaterial => CreateParameter<Ref<Model.Attributes.BuildingMaterial>>(
                    new PersistentParameters.Attributes.BuildingMaterial
                    {
                        Name = Resources.AC_Column_Settings_Comp_IParam_BuildingMaterial_Name,
                        NickName = Resources.AC_Column_Settings_Comp_IParam_BuildingMaterial_NickName,
                        Description = Resources.AC_Column_Settings_Comp_IParam_BuildingMaterial_Description,
                        Optional = true
                    }, (sObj, value) => { sObj.Value.BuildingMaterial = value.Value; });

                /// <summary>
                /// The parametric profile's inner value is assigned straight to ParametricProfile
                /// with no conversion.
                /// </summary>
                public static ISC_Parameter Profile => CreateParameter<Types.ParametricProfile>(
                    new PersistentParameters.ParametricProfile
                    {
                        Name = Resources.AC_Column_Settings_Comp_IParam_Profile_Name,
                        NickName = Resources.AC_Column_Settings_Comp_IParam_Profile_NickName,
                        Description = Resources.AC_Column_Settings_Comp_IParam_Profile_Description,
                        Optional = true
                    }, (sObj, value) => { sObj.Value.ParametricProfile = value.Value; });

                /// <summary>
                /// Depth is copied unchanged; no unit or range check is applied here.
                /// </summary>
                public static ISC_Parameter Depth => CreateParameter(new Param_Number
                {
                    Name = Resources.AC_Column_Settings_Comp_IParam_Depth_Name,
                    NickName = Resources.AC_Column_Settings_Comp_IParam_Depth_NickName,
                    Description = Resources.AC_Column_Settings_Comp_IParam_Depth_Description,
                    Optional = true
                }, (sObj, value) => { sObj.Value.Depth = value.Value; });

                /// <summary>
                /// Width is copied unchanged, like Depth.
                /// </summary>
                public static ISC_Parameter Width => CreateParameter(new Param_Number
                {
                    Name = Resources.AC_Column_Settings_Comp_IParam_Width_Name,
                    NickName = Resources.AC_Column_Settings_Comp_IParam_Width_NickName,
                    Description = Resources.AC_Column_Settings_Comp_IParam_Width_Description,
                    Optional = true
                }, (sObj, value) => { sObj.Value.Width = value.Value; });

                /// <summary>
                /// One number sets both dimensions: an input of 0.4 leaves Width = 0.4 and Depth =
                /// 0.4, overwriting anything the Width or Depth inputs set earlier in the same
                /// pass.
                /// </summary>
                public static ISC_Parameter Diameter => CreateParameter(new Param_Number
                {
                    Name = Resources.AC_Column_Settings_Comp_IParam_Diameter_Name,
                    NickName = Resources.AC_Column_Settings_Comp_IParam_Diameter_NickName,
                    Description = Resources.AC_Column_Settings_Comp_IParam_Diameter_Description,
                    Optional = true
                }, (sObj, value) =>
                {
                    sObj.Value.Width = value.Value;
                    sObj.Value.Depth = value.Value;
                });

                public static ISC_Parameter Rotation
                {
                    get
                    {
                        // The parameter is an angle shown in degrees by default; it is kept in a
                        // local so the setter below can read its current UseDegrees flag.
                        var param = new Param_Number
                        {
                            Name = Resources.AC_Column_Settings_Comp_IParam_Rotation_Name,
                            NickName = Resources.AC_Column_Settings_Comp_IParam_Rotation_NickName,
                            Description = Resources.AC_Column_Settings_Comp_IParam_Rotation_Description,
                            AngleParameter = true,
                            UseDegrees = true,
                            Optional = true
                        };

                        // UseDegrees is read when the setter runs, not when the parameter is
                        // built, so a user switch to radians is honoured: 90 in degree mode
                        // becomes π/2 ≈ 1.5708, while 1.5708 in radian mode is stored as is.
                        return CreateParameter(param, (sObj, value) => { sObj.Value.RotationAngle = param.UseDegrees ? RhinoMath.ToRadians(value.Value) : value.Value; });
                    }
                }

                /// <summary>
                /// The integer anchor index is stored as given, with no range check.
                /// </summary>
                public static ISC_Parameter AnchorPosition => CreateParameter(new Param_Integer
                {
                    Name = Resources.AC_Column_Settings_Comp_IParam_AnchorPosition_Name,
                    NickName = Resources.AC_Column_Settings_Comp_IParam_AnchorPosition_NickName,
                    Description = Resources.AC_Column_Settings_Comp_IParam_AnchorPosition_Description,
                    Optional = true
                }, (sObj, value) => { sObj.Value.AnchorPoint = value.Value; });

                public static ISC_Parameter TopCustomCut
                {
                    get
                    {
                        // Same angle setup as Rotation, so the setter can check the unit flag at
                        // run time.
                        var param = new Param_Number
                        {
                            Name = Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_Name,
                            NickName = Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_NickName,
                            Description = Resources.AC_Column_Settings_Comp_IParam_CustomTopCut_Description,
                            AngleParameter = true,
                            UseDegrees = true,
                            Optional = true
                        };

                        // The input is shifted by 90 degrees before storing. In degree mode, 90
                        // gives 0 and 120 gives ToRadians(30) ≈ 0.5236. In radian mode, π/2 is
                        // reduced by ToRadians(90) to 0.
                        return CreateParameter(param, (sObj, value) => { sObj.Value.TopCustomCutAngle = (param.UseDegrees ? RhinoMath.ToRadians(value.Value - 90) : value.Value - RhinoMath.ToRadians(90)); });
                    }
                }

                public static ISC_Parameter BottomCustomCut
                {
                    get
                    {
                        var param = new Param_Number
                        {
                            Name = Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_Name,
                            NickName = Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_NickName,
                            Description = Resources.AC_Column_Settings_Comp_IParam_CustomBottomCut_Description,
                            AngleParameter = true,
                            UseDegrees = true,
                            Optional = true
                        };

                        // Same 90-degree shift as the top cut: in degree mode, 60 becomes
                        // ToRadians(-30) ≈ -0.5236, and in radian mode, π/2 is reduced to 0.
                        return CreateParameter(param, (sObj, value) => { sObj.Value.BottomCustomCutAngle = (param.UseDegrees ? RhinoMath.ToRadians(value.Value - 90) : value.Value - RhinoMath.ToRadians(90)); });
                    }
                }

                /// <summary>
                /// Uses the same building-material parameter type as BuildingMaterial but writes to
                /// VeneerMaterial.
                /// </summary>
                public static ISC_Parameter VeneerMaterial => CreateParameter<Ref<Model.Attributes.BuildingMaterial>>(
                    new PersistentParameters.Attributes.BuildingMaterial
                    {
                        Name = Resources.AC_Column_Settings_Comp_IParam_VeneerMaterial_Name,
                        NickName = Resources.AC_Column_Settings_Comp_IParam_VeneerMaterial_NickName,
                        Description = Resources.AC_Column_Settings_Comp_IParam_VeneerMaterial_Description,
                        Optional = true
                    }, (sObj, value) => { sObj.Value.VeneerMaterial = value.Value; });

                /// <summary>
                /// The veneer thickness number is stored unchanged.
                /// </summary>
                public static ISC_Parameter VeneerThickness => CreateParameter(new Param_Number
                {
                    Name = Resources.AC_Column_Settings_Comp_IParam_VeneerThickness_Name,
                    NickName = Resources.AC_Column_Settings_Comp_IParam_VeneerThickness_NickName,
                    Description = Resources.AC_Column_Settings_Comp_IParam_VeneerThickness_Description,
                    Optional = true
                }, (sObj, value) => { sObj.Value.VeneerThickness = value.Value; });

                /// <summary>
                /// Unlike Rotation and the custom cuts, this parameter sets neither AngleParameter
                /// nor UseDegrees, and the setter applies no conversion, so whatever number arrives
                /// is stored directly.
                /// </summary>
                public static ISC_Parameter SlantAngle => CreateParameter(new Param_Number
                {
                    Name = "Slant Angle",
                    NickName = "SlantA",
                    Description = "Slant angle of the column",
                    Optional = true
                }, (sObj, value) => { sObj.Value.SlantAngle = value.Value; });

                /// <summary>
                /// Stored without conversion, like SlantAngle.
                /// </summary>
                public static ISC_Parameter SlantDirectionAngle => CreateParameter(new Param_Number
                {
                    Name = "Slant Direction Angle",
                    NickName = "SlantDir",
                    Description = "Slant direction angle of the column",
                    Optional = true
                }, (sObj, value) => { sObj.Value.SlantDirectionAngle = value.Value; });

                /// <summary>
                /// The layer reference's inner value is assigned directly to the settings' Layer.
                /// </summary>
                public static ISC_Parameter Layer => CreateParameter<Ref<Model.Attributes.Layer>>(
                    new PersistentParameters.Attributes.Layer
                    {
                        Name = Resources.AC_Column_Settings_Comp_IParam_Layer_Name,
                        NickName = Resources.AC_Column_Settings_Comp_IParam_Layer_NickName,
                        Description = Resources.AC_Column_Settings_Comp_IParam_Layer_Description,
                        Optional = true
                    }, (sObj, value) => { sObj.Value.Layer = value.Value; });

                /// <summary>
                /// Only the story's Id is kept; the rest of the referenced story object is not
                /// stored in the settings.
                /// </summary>
                public static ISC_Parameter HomeStory => CreateParameter<Ref<Model.Viewpoints.Story>>(
                    new PersistentParameters.Story
                    {
                        Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                        NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                        Description = Resources.AC_Elem_Settings_Comp_StoryItem_Column_Description,
                        Optional = true
                    }, (sObj, value) => { sObj.Value.HomeStory = value.Value.Id; });

                /// <summary>
                /// The string is assigned to the settings' Id as received.
                /// </summary>
                public static ISC_Parameter Id => CreateParameter(new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                }, (sObj, value) => { sObj.Value.Id = value.Value; });

                /// <summary>
                /// The integer is stored as given, with no validation of its range.
                /// </summary>
                public static ISC_Parameter PositionCategory => CreateParameter(new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true,
                }, (sObj, value) => { sObj.Value.PositionCategory = value.Value; });

                /// <summary>
                /// Stored as a raw integer, like PositionCategory.
                /// </summary>
                public static ISC_Parameter StructuralFunction => CreateParameter(new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true,
                }, (sObj, value) => { sObj.Value.StructuralFunction = value.Value; });

                /// <summary>
                /// Also a raw integer passed straight through to RenovationStatus.
                /// </summary>
                public static ISC_Parameter RenovationStatus => CreateParameter(new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true,
                }, (sObj, value) => { sObj.Value.RenovationStatus = value.Value; });
            }
        }
    }
}
