/*
 * Builds a Grasshopper component that turns optional inputs into ARCHICAD beam settings, together
 * with nested sub-component classes that declare those inputs. Each ParamFactory property creates
 * a new Grasshopper parameter and pairs it, through CreateParameter, with a lambda that copies the
 * incoming value into the beam settings held by the sub-component, converting angles from degrees
 * where the parameter asks for it. SC_Base registers the general inputs and the single settings
 * output, SC_Profile adds profile and size inputs on top of them, and the sealed leaf class
 * inherits that set unchanged. The outer component writes its own version chunk before handing
 * serialization to its base class.
 */
using System;
using System.Drawing;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Settings;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParams;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Rhino;

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon
        {
            get { return ImageResources.Settings_Beam_General; }
        }

        /// <summary>
        /// Grasshopper identifies a component type in saved documents by this fixed value, so
        /// changing it stops existing definitions from matching this component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{A53B3B46-7B71-4E2F-BD89-E6EE8B8C3A41}"); }
        }

        /// <summary>
        /// Version stamp written by Write under the key "AC_BeamSettingsComponent"; it is set once
        /// in the constructor and never changed afterwards.
        /// </summary>
        readonly GH_Version mVersion;

        /// <summary>
        /// Name, nickname, description, category and subcategory come from the resource table; the
        /// last argument hands a sub-component type to AC_StructuralSettingsComponent, and the
        /// version is fixed at 3.0.0.
        /// </summary>
        public AC_Beam_Settings()
            : base(Resources.AC_Beam_Settings_Comp_Name, Resources.AC_Beam_Settings_Comp_NickName, Resources.AC_Beam_Settings_Comp_Description, Resources.AC_ARCHICAD, Resources.AC_Settings, typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut))
        {
            this.mVersion = new GH_Version(3, 0, 0);
        }

        /// <summary>
        /// Runs the base menu first, then brackets the active state's own items between two
        /// separators so they appear as a separate group below the inherited entries.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            GH_DocumentObject.Menu_AppendSeparator(menu);

            StateManager.ActiveState.AppendMenuItems(menu);

            GH_DocumentObject.Menu_AppendSeparator(menu);
        }

        #region (De)Serialization

        /// <summary>
        /// The version is looked up under the same key that Write uses, but the returned value is
        /// not stored or compared. Any NullReferenceException from that lookup is caught, so
        /// base.Read still runs and decides the overall result.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                reader.GetVersion("AC_BeamSettingsComponent");
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        /// <summary>
        /// The version chunk is written before base.Write, so Read finds the same key in the same
        /// archive; renaming the key in only one of the two methods breaks that match.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_BeamSettingsComponent", this.mVersion);

            return base.Write(writer);
        }

        #endregion
    }
}

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
    {
        #region SC_Base

        /// <summary>
        /// Abstract sub-component whose constructor registers ten shared inputs and the settings
        /// output. Derived classes call this constructor first, so the shared inputs already exist
        /// when they add their own.
        /// </summary>
        private abstract class SC_Base : AC_SubComponent<Settings<Model.Settings.Beam>>
        {
            public SC_Base(Guid parentGuid) : base(parentGuid)
            {
                // Registration order here sets the order of the inputs on the component: vertical
                // curve height, then axis offset and rotation, then layer, story and ID, then the
                // classification and property inputs.
                this.RegisterInputParam(ParamFactory.VerticalCurveHeight);

                this.RegisterInputParam(ParamFactory.AxisOffset);
                this.RegisterInputParam(ParamFactory.Rotation);

                this.RegisterInputParam(ParamFactory.Layer);
                this.RegisterInputParam(ParamFactory.HomeStory);
                this.RegisterInputParam(ParamFactory.Id);

                this.RegisterInputParam(ParamFactory.StructuralFunction);
                this.RegisterInputParam(ParamFactory.PositionCategory);
                this.RegisterInputParam(ParamFactory.RenovationStatus);
                this.RegisterInputParam(ParamFactory.PropertySettings);

                // Only one output is registered, and its setter is null, so it carries the
                // finished settings rather than writing into them.
                this.RegisterOutputParam(ParamFactory.Output);
            }

            /// <summary>
            /// Each property builds a new parameter object on every read, so two registrations
            /// never share one instance; the setter lambda receives the settings wrapper as sObj
            /// and the input as value.
            /// </summary>
            protected static class ParamFactory
            {
                /// <summary>
                /// Wraps a building material parameter and stores the chosen value on the settings
                /// unchanged. Unlike most factories here, it sets Optional inside the object
                /// initializer.
                /// </summary>
                public static ISC_Parameter BuildingMaterial
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParameters.Attributes.BuildingMaterial
                            {
                                Name = Resources.AC_Beam_Settings_Comp_IParam_BuildingMaterial_Name,
                                NickName = Resources.AC_Beam_Settings_Comp_IParam_BuildingMaterial_NickName,
                                Description = Resources.AC_Beam_Settings_Comp_IParam_BuildingMaterial_Description,
                                Optional = true
                            },
                            (sObj, value) =>
                            {
                                sObj.Value.BuildingMaterial = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Parametric profile input; the incoming profile replaces ParametricProfile on the
                /// settings unchanged. SC_Profile registers it as the first of its three extra
                /// inputs.
                /// </summary>
                public static ISC_Parameter Profile
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParameters.ParametricProfile
                            {
                                Name = Resources.AC_Beam_Settings_Comp_IParam_Profile_Name,
                                NickName = Resources.AC_Beam_Settings_Comp_IParam_Profile_NickName,
                                Description = Resources.AC_Beam_Settings_Comp_IParam_Profile_Description,
                                Optional = true,
                            },
                            (sObj, value) =>
                            {
                                sObj.Value.ParametricProfile = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Plain number with no angle mode, so the value goes into Height unconverted; for
                /// example, 0.4 arrives as 0.4.
                /// </summary>
                public static ISC_Parameter Height
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_Height_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_Height_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_Height_Description,
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.Height = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Same pattern as Height, but the number is written to Width without conversion.
                /// </summary>
                public static ISC_Parameter Width
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_Width_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_Width_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_Width_Description,
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.Width = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// A single diameter drives both cross-section sizes: an input of 0.3 sets Width to
                /// 0.3 and Height to 0.3.
                /// </summary>
                public static ISC_Parameter Diameter
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_Diameter_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_Diameter_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_Diameter_Description,
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                // Both assignments are needed so the section stays square; setting
                                // only one would leave the other at its previous value.
                                sObj.Value.Width = value.Value;
                                sObj.Value.Height = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Offset of the beam from its reference axis, copied into AxisOffset as given,
                /// with no unit or sign change.
                /// </summary>
                public static ISC_Parameter AxisOffset
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_AxisOffset_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_AxisOffset_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_AxisOffset_Description,
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.AxisOffset = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Marked as an angle shown in degrees, while the settings store ProfileRotation in
                /// radians, so the setter converts the value.
                /// </summary>
                public static ISC_Parameter Rotation
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_Rotation_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_Rotation_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_Rotation_Description,
                            AngleParameter = true,
                            UseDegrees = true
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                // The lambda reads param.UseDegrees at the moment the value is
                                // applied, not when the parameter was built, so a later switch to
                                // radian mode on this same instance is respected. Example: 90 in
                                // degree mode gives π/2 ≈ 1.5708; 1.5708 in radian mode passes
                                // through unchanged.
                                sObj.Value.ProfileRotation = param.UseDegrees ? RhinoMath.ToRadians(value.Value) : value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Integer input copied straight into AnchorPoint; the code applies no range check,
                /// so any integer the user supplies is stored as it is.
                /// </summary>
                public static ISC_Parameter AnchorPosition
                {
                    get
                    {
                        Param_Integer param = new Param_Integer
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_AnchorPosition_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_AnchorPosition_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_AnchorPosition_Description
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.AnchorPoint = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Number copied into VerticalCurveHeight with no conversion; SC_Base registers it
                /// first among the shared inputs.
                /// </summary>
                public static ISC_Parameter VerticalCurveHeight
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_VerticalCurve_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_VerticalCurve_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_VerticalCurve_Description,
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.VerticalCurveHeight = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Angle input in degrees whose stored value is measured from a 90° reference. For
                /// example, a user value of 90 is stored as 0 and 120 is stored as 30°.
                /// </summary>
                public static ISC_Parameter TopCustomCut
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_CustomTopCut_Description,
                            AngleParameter = true,
                            UseDegrees = true
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                // In degree mode 90° is subtracted before conversion: 120 becomes
                                // 30°, which is about 0.5236 rad. In radian mode π/2 is subtracted
                                // instead, so an input of π/2 ≈ 1.5708 is stored as 0. Both
                                // branches therefore give the same result for the same physical
                                // angle.
                                sObj.Value.TopCustomCutAngle = param.UseDegrees ? RhinoMath.ToRadians(value.Value - 90.0) : (value.Value - RhinoMath.ToRadians(90.0));
                            }
                        );
                    }
                }

                /// <summary>
                /// Mirrors TopCustomCut, with the same 90° shift, but writes to the bottom cut
                /// angle.
                /// </summary>
                public static ISC_Parameter BottomCustomCut
                {
                    get
                    {
                        Param_Number param = new Param_Number
                        {
                            Name = Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_Name,
                            NickName = Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_IParam_CustomBottomCut_Description,
                            AngleParameter = true,
                            UseDegrees = true
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                // Same conversion as the top cut: in degree mode 60 is stored as
                                // −30°, about −0.5236 rad, and in radian mode π/2 is subtracted
                                // from the input.
                                sObj.Value.BottomCustomCutAngle = param.UseDegrees ? RhinoMath.ToRadians(value.Value - 90.0) : (value.Value - RhinoMath.ToRadians(90.0));
                            }
                        );
                    }
                }

                /// <summary>
                /// Layer attribute input; the selected layer value replaces Layer on the settings.
                /// </summary>
                public static ISC_Parameter Layer
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParameters.Attributes.Layer
                            {
                                Name = Resources.AC_Beam_Settings_Comp_IParam_Layer_Name,
                                NickName = Resources.AC_Beam_Settings_Comp_IParam_Layer_NickName,
                                Description = Resources.AC_Beam_Settings_Comp_IParam_Layer_Description,
                                Optional = true,
                            },
                            (sObj, value) =>
                            {
                                sObj.Value.Layer = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Story input whose name and nickname come from shared element-settings resources,
                /// while the description is beam-specific.
                /// </summary>
                public static ISC_Parameter HomeStory
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParameters.Story
                            {
                                Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                                NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                                Description = Resources.AC_Elem_Settings_Comp_StoryItem_Beam_Description,
                                Optional = true,
                            },
                            (sObj, value) =>
                            {
                                // Only the story's Id is kept: it is cast to a typed story
                                // reference, so the settings hold a reference to the story rather
                                // than the story object itself.
                                sObj.Value.HomeStory = (Model.Database.Ref<Model.Viewpoints.Story>)value.Value.Id;
                            }
                        );
                    }
                }

                /// <summary>
                /// Free text copied into the settings Id; shared resources supply the name and
                /// nickname, with a beam-specific description.
                /// </summary>
                public static ISC_Parameter Id
                {
                    get
                    {
                        Param_String param = new Param_String
                        {
                            Name = Resources.AC_Settings_Comp_ID_Name,
                            NickName = Resources.AC_Settings_Comp_ID_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_ID_Description
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.Id = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Integer position code passed through to PositionCategory with no validation in
                /// this setter.
                /// </summary>
                public static ISC_Parameter PositionCategory
                {
                    get
                    {
                        Param_Integer param = new Param_Integer
                        {
                            Name = Resources.AC_Settings_Comp_Position_Name,
                            NickName = Resources.AC_Settings_Comp_Position_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_Position_Description
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.PositionCategory = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Integer code for the structural function, stored unchanged in
                /// StructuralFunction.
                /// </summary>
                public static ISC_Parameter StructuralFunction
                {
                    get
                    {
                        Param_Integer param = new Param_Integer
                        {
                            Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                            NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_StructuralFunction_Description
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.StructuralFunction = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Integer renovation status code, stored unchanged in RenovationStatus.
                /// </summary>
                public static ISC_Parameter RenovationStatus
                {
                    get
                    {
                        Param_Integer param = new Param_Integer
                        {
                            Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                            NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                            Description = Resources.AC_Beam_Settings_Comp_RenovationStatus_Description
                        };

                        param.Optional = true;

                        return CreateParameter
                        (
                            param,
                            (sObj, value) =>
                            {
                                sObj.Value.RenovationStatus = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Property settings input; its value replaces PropertySettings as a whole rather
                /// than being merged with earlier values.
                /// </summary>
                public static ISC_Parameter PropertySettings
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParams.AC_Property_Settings
                            {
                                Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                                NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                                Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                                Optional = true,
                            },
                            (sObj, value) =>
                            {
                                sObj.Value.PropertySettings = value.Value;
                            }
                        );
                    }
                }

                /// <summary>
                /// Settings output parameter built without a setter, since it publishes the
                /// assembled settings instead of writing them.
                /// </summary>
                public static ISC_Parameter Output
                {
                    get
                    {
                        return CreateParameter
                        (
                            new PersistentParameters.Settings.Beam
                            {
                                Name = Resources.AC_Beam_Settings_Comp_OParam_Settings_Name,
                                NickName = Resources.AC_Beam_Settings_Comp_OParam_Settings_NickName,
                                Description = Resources.AC_Beam_Settings_Comp_OParam_Settings_Description
                            },
                            null
                        );
                    }
                }
            }
        }

        #endregion

        #region SC_Profile

        /// <summary>
        /// Abstract variant that adds profile-driven inputs on top of the shared ones and gives
        /// them their own name, icon, description and identifier.
        /// </summary>
        private abstract class SC_Profile : SC_Base
        {
            public override string Description
            {
                get { return Resources.AC_Beam_Settings_Comp_Profile_Description; }
            }

            /// <summary>
            /// Fixed identifier for this sub-component kind; it differs from the leaf class's
            /// value, which overrides it again.
            /// </summary>
            public override Guid Guid
            {
                get { return new Guid("{D1AB8EC4-0C3D-48DA-898D-50838B611AD2}"); }
            }

            public override Bitmap Icon
            {
                get { return ImageResources.Settings_Beam_Profile; }
            }

            public override string Name
            {
                get { return Resources.AC_Beam_Settings_Comp_Profile_Name; }
            }

            public override string NickName
            {
                get { return Resources.AC_Beam_Settings_Comp_Profile_NickName; }
            }

            /// <summary>
            /// The SC_Base constructor has already registered the shared inputs when this body
            /// runs. Profile, Height and Width are then registered with explicit indices 0, 1 and
            /// 2, while the base registrations pass no index.
            /// </summary>
            public SC_Profile(Guid parentGuid) : base(parentGuid)
            {
                this.RegisterInputParam(ParamFactory.Profile, 0);

                this.RegisterInputParam(ParamFactory.Height, 1);
                this.RegisterInputParam(ParamFactory.Width, 2);
            }
        }

        #endregion

        #region SC_Profile_TopVerticalCut_BottomVerticalCut

        private sealed partial class SC_Profile_TopVerticalCut_BottomVerticalCut : SC_Profile
        {
            /// <summary>
            /// Overrides the inherited identifier so this concrete class has its own value,
            /// separate from SC_Profile's.
            /// </summary>
            public override Guid Guid
            {
                get { return new Guid("{494FBD97-267D-4BAC-8500-321BC631BE53}"); }
            }

            /// <summary>
            /// Adds no inputs of its own: the full input list comes from SC_Profile and SC_Base.
            /// </summary>
            public SC_Profile_TopVerticalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
            }
        }

        #endregion
    }
}
