/*
 * Builds wall settings objects in a Grasshopper component whose inputs and fixed wall options
 * depend on which nested subcomponent is active. Each sealed subcomponent creates a fresh
 * Settings<Model.Settings.Wall> in CreateInstanceT with its structure type, wall geometry and
 * reference line location already set. The inputs that ParamFactory builds then copy user values
 * into that object through their setter lambdas. SC_Base registers the inputs and the single
 * output that every state shares, and the SC_Basic and SC_Composite layers and the leaf classes
 * add their own inputs, mostly at given positions. State changes come from the context menu: the
 * component gives the active state's AppendMenuItems a slot between two separators, and each
 * non-current item names its target subcomponent type in a NotifyStateChange call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParameters;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;
using Grasshopper.Kernel.Types;

namespace ArchiCAD.Components {
    /// <summary>
    /// The top-level component. All wall-specific behaviour lives in the private nested
    /// subcomponents below. The outer class adds only the version entry for saved files and the
    /// wrapping around the active state's menu items.
    /// </summary>
    public sealed class AC_Wall_Settings : AC_StructuralSettingsComponent {
        /// <summary>
        /// The version stamped into saved files under the key "AC_WallSettingsComponent". It is set
        /// once to 3.0.0 in the constructor and is read only by Write.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// The component icon uses the general wall settings image. Each subcomponent also exposes
        /// its own Icon, so the picture can differ by state.
        /// </summary>
        protected override Bitmap Icon => Resources.ImageResources.Settings_Wall_General;

        /// <summary>
        /// Grasshopper stores this Guid in saved documents to find the component type again.
        /// Changing it would leave existing documents unable to match their wall settings
        /// components to this class.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{B081277D-241C-4DF4-949D-FA6F89C6AAB5}");

        /// <summary>
        /// The name, nickname, description, tab and panel all come from resource strings. The last
        /// base argument is typeof(SC_CompositeSlantedCRL), which is the only subcomponent type
        /// this constructor hands to the base class.
        /// </summary>
        public AC_Wall_Settings() : base(Resources.Resources.AC_Wall_Settings_Comp_Name, Resources.Resources.AC_Wall_Settings_Comp_NickName, Resources.Resources.AC_Wall_Settings_Comp_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings, typeof (SC_CompositeSlantedCRL)) {
            this.mVersion = new GH_Version(3, 0, 0);
        }

        /// <summary>
        /// Extends the right-click menu. The base items come first, then the active state's own
        /// items framed by separators, so the state-switching entries stay visually apart from the
        /// generic ones.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) {
            base.AppendAdditionalComponentMenuItems(menu);
            GH_DocumentObject.Menu_AppendSeparator(menu);
            // StateManager.ActiveState is whichever subcomponent is current. Its AppendMenuItems
            // override adds the Structure, Geometry and Reference line location entries that drive
            // NotifyStateChange.
            StateManager.ActiveState.AppendMenuItems(menu);
            GH_DocumentObject.Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Deserialises the component. It looks up the version entry before handing all further
        /// reading to the base class.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader) {
            try {
                // This queries the same key that Write sets. If the lookup throws a
                // NullReferenceException, the empty catch swallows it and execution still reaches
                // base.Read.
                reader.GetVersion("AC_WallSettingsComponent");
            } catch (NullReferenceException) {
            }

            // The result of base.Read is returned unchanged, so the success or failure of
            // restoring the stored data depends entirely on the base implementation.
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer) {
            // The version entry is written before base.Write, and under the exact key Read
            // queries. Renaming the key in only one of the two methods would break that pairing.
            writer.SetVersion("AC_WallSettingsComponent", this.mVersion);
            return base.Write(writer);
        }

        #region Subcomponents

        /// <summary>
        /// Common ancestor of every wall state. Its constructor runs before any subclass
        /// constructor, so the shared inputs and the output exist before a subclass inserts extra
        /// inputs around them.
        /// </summary>
        private abstract class SC_Base : AC_SubComponent<Settings<Model.Settings.Wall>> {
            public SC_Base(Guid parentGuid) : base(parentGuid) {
                // Registration order here fixes the base input list: Height, Layer, HomeStory, Id,
                // StructuralFunction, PositionCategory, RenovationStatus, PropertySettings.
                // Subclasses insert their inputs by position into this list, so reordering these
                // calls shifts where those inserted inputs end up.
                this.RegisterInputParam(ParamFactory.Height);
                this.RegisterInputParam(ParamFactory.Layer);
                this.RegisterInputParam(ParamFactory.HomeStory);
                this.RegisterInputParam(ParamFactory.Id);
                this.RegisterInputParam(ParamFactory.StructuralFunction);
                this.RegisterInputParam(ParamFactory.PositionCategory);
                this.RegisterInputParam(ParamFactory.RenovationStatus);
                this.RegisterInputParam(ParamFactory.PropertySettings);
                // The single output, so every state produces exactly one wall settings value.
                this.RegisterOutputParam(ParamFactory.Output);
            }

            /// <summary>
            /// Each property below builds a new parameter object on every read, because
            /// expression-bodied and explicit getters both run anew on each access. CreateParameter
            /// pairs that parameter with a lambda that receives the settings object and the
            /// incoming Grasshopper value, and the lambda writes that value into a field of
            /// sObj.Value. No two subcomponents therefore hold the same parameter instance.
            /// </summary>
            protected static class ParamFactory {
                /// <summary>
                /// Registered only by SC_Basic, so only basic states expose a building material.
                /// The incoming value's Value is stored in BuildingMaterial.
                /// </summary>
                public static ISC_Parameter BuildingMaterial => CreateParameter(new PersistentParameters.Attributes.BuildingMaterial {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.BuildingMaterial = value.Value);

                /// <summary>
                /// Registered only by SC_Composite, making it the first input of every composite
                /// state. The value goes into Composite.
                /// </summary>
                public static ISC_Parameter Composite => CreateParameter(new PersistentParameters.Attributes.Composite {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Composite_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Composite = value.Value);

                /// <summary>
                /// Registered only by SC_Profile. The value is stored in ParametricProfile, and
                /// this is the only input that fills that field.
                /// </summary>
                public static ISC_Parameter Profile => CreateParameter(new PersistentParameters.ParametricProfile() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Profile_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.ParametricProfile = value.Value);

                /// <summary>
                /// Registered by SC_Base, so every state has a Height input, and it is the first
                /// base input before any insertions.
                /// </summary>
                public static ISC_Parameter Height => CreateParameter(new Param_Number() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Height = value.Value);

                /// <summary>
                /// Registered by SC_Basic, by both composite trapezoid states and by SC_Profile.
                /// The slanted composite states never register it, so they offer no Thickness
                /// input.
                /// </summary>
                public static ISC_Parameter Thickness => CreateParameter(new Param_Number() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Thickness = value.Value);

                /// <summary>
                /// Writes ThicknessTrapezoid, not a separate second-thickness field. Only the three
                /// trapezoid states register it, each placing it right after Thickness.
                /// </summary>
                public static ISC_Parameter Thickness2 => CreateParameter(new Param_Number() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.ThicknessTrapezoid = value.Value);

                /// <summary>
                /// Written as a full getter so that the local param can be captured by the setter
                /// lambda. The lambda needs to read the parameter's UseDegrees flag when a value
                /// arrives, not when the property is built.
                /// </summary>
                public static ISC_Parameter ISlantAngle {
                    get {
                        Param_Number param = new Param_Number() {
                            Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                            NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                            Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                            AngleParameter = true,
                            UseDegrees = true,
                            Optional = true,
                        };

                        // The unit check runs each time a value is applied. With UseDegrees still
                        // true, an input of 15 becomes RhinoMath.ToRadians(15), about 0.2618,
                        // before it is stored in InsideSlantAngle. If the flag is switched off on
                        // that parameter, the number is stored as given.
                        return CreateParameter(param,
                            (sObj, value) =>
                                sObj.Value.InsideSlantAngle = param.UseDegrees ? RhinoMath.ToRadians(value.Value) : value.Value);
                    }
                }

                /// <summary>
                /// Mirror of ISlantAngle for the outside face. It also captures its own local param
                /// so that the unit check sees this parameter's UseDegrees flag.
                /// </summary>
                public static ISC_Parameter OSlantAngle {
                    get {
                        Param_Number param = new Param_Number() {
                            Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                            NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                            Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                            AngleParameter = true,
                            UseDegrees = true,
                            Optional = true,
                        };

                        // The same conversion feeds OutsideSlantAngle. For example, 90 degrees
                        // becomes about 1.5708. Every state that registers the two angles inserts
                        // OSlantAngle before ISlantAngle.
                        return CreateParameter(param,
                            (sObj, value) =>
                                sObj.Value.OutsideSlantAngle = param.UseDegrees ? RhinoMath.ToRadians(value.Value) : value.Value);
                    }
                }

                /// <summary>
                /// Registered by every state except the two with a center line, SC_BasicSlantedCRL
                /// and SC_CompositeSlantedCRL, and by SC_CompositeSlantedCCRL. The value goes into
                /// Offset.
                /// </summary>
                public static ISC_Parameter Offset => CreateParameter(new Param_Number() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Offset_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Offset_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Offset_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Offset = value.Value);

                /// <summary>
                /// The layer value goes into Layer. It is the second base input, after Height.
                /// </summary>
                public static ISC_Parameter Layer => CreateParameter(new PersistentParameters.Attributes.Layer {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Layer = value.Value);

                /// <summary>
                /// Only the Id of the incoming story is stored in HomeStory, not the story object
                /// itself. The name and nickname come from the shared element story resources,
                /// while the description is the wall-specific one.
                /// </summary>
                public static ISC_Parameter HomeStory => CreateParameter(new PersistentParameters.Story {
                    Name = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.HomeStory = value.Value.Id);

                /// <summary>
                /// A plain string copied into Id. The name strings are the shared settings ones and
                /// only the description is wall-specific.
                /// </summary>
                public static ISC_Parameter Id => CreateParameter(new Param_String() {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.Id = value.Value);

                /// <summary>
                /// The integer is copied into PositionCategory as given, with no range check at
                /// this point.
                /// </summary>
                public static ISC_Parameter PositionCategory => CreateParameter(new Param_Integer() {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.PositionCategory = value.Value);

                /// <summary>
                /// The integer is copied into StructuralFunction without any check here.
                /// </summary>
                public static ISC_Parameter StructuralFunction => CreateParameter(new Param_Integer() {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.StructuralFunction = value.Value);

                /// <summary>
                /// The integer is copied into RenovationStatus without any check here.
                /// </summary>
                public static ISC_Parameter RenovationStatus => CreateParameter(new Param_Integer() {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.RenovationStatus = value.Value);

                /// <summary>
                /// This is the last input SC_Base registers, so before any subclass insertion it
                /// ends the input list.
                /// </summary>
                public static ISC_Parameter PropertySettings => CreateParameter(new PersistentParams.AC_Property_Settings {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }, (sObj, value) => sObj.Value.PropertySettings = value.Value);

                /// <summary>
                /// The setter is null because an output has no value to write back into the
                /// settings object. Unlike the inputs, Optional is not set here.
                /// </summary>
                public static ISC_Parameter Output => CreateParameter(new PersistentParameters.Settings.Wall() {
                    Name = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                }, null);
            }
        }

        /// <summary>
        /// Shared layer for the four basic states. It supplies the common name, nickname,
        /// description and icon, and the two inputs all basic states have.
        /// </summary>
        private abstract class SC_Basic : SC_Base {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_Basic_Description;
            public override Bitmap Icon => Resources.ImageResources.Settings_Wall_Basic;
            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_Basic_Name;
            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_Basic_NickName;

            protected SC_Basic(Guid parentGuid) : base(parentGuid) {
                // Read as insertion positions, these two calls turn the base list into
                // BuildingMaterial, Height, Thickness, Layer, and so on. Leaf constructors run
                // after this one, so their positions refer to this list.
                this.RegisterInputParam(ParamFactory.BuildingMaterial, 0);
                this.RegisterInputParam(ParamFactory.Thickness, 2);
            }
        }

        /// <summary>
        /// Basic structure, straight wall, center reference line. It has no Offset input.
        /// </summary>
        private sealed class SC_BasicSlantedCRL : SC_Basic {
            public override Guid Guid => new Guid("{59C121F2-C701-44D6-AE65-929185821610}");

            public SC_BasicSlantedCRL(Guid parentGuid) : base(parentGuid) {
                // Inserting at positions 3 and 4 gives BuildingMaterial, Height, Thickness,
                // OSlantAngle, ISlantAngle, Layer, and so on.
                this.RegisterInputParam(ParamFactory.OSlantAngle, 3);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 4);
            }

            /// <summary>
            /// Each call returns a new settings object with only the three option fields preset.
            /// The enum values are cast to int because WallType and ReferenceLineLocation are set
            /// as integers. The input setters fill the remaining fields.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Basic,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CENTER
            });

            /// <summary>
            /// Builds three submenus: structure, geometry and reference line location. The entry
            /// for this state's own choice in each group has a null handler and the trailing true,
            /// true arguments, so it shows as enabled and checked and does nothing when clicked.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, null, Resources.ImageResources.Settings_Wall_ContextMenu_Basic, true, true);
                // Switching to composite keeps the center reference line by targeting
                // SC_CompositeSlantedCRL, and tags the change with the structure resource string.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Composite);
                // Every state's Profile entry targets SC_Profile, whose reference line and
                // geometry are fixed.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // The basic trapezoid exists only with an outside reference line, so choosing
                // Trapezoid from a center-line state also moves the line to outside.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_BasicTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicOutsideRL);
                // The current center choice is shown checked and carries no handler.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_BasicCenterRL, true, true);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicInsideRL);
            }
        }

        /// <summary>
        /// Basic structure, straight wall, outside reference line. Its input list ends the inserted
        /// block with Offset.
        /// </summary>
        private sealed class SC_BasicSlantedORL : SC_Basic {
            public override Guid Guid => new Guid("{E8322CEA-DEBD-4FCB-83C1-E1DA0688B5E9}");

            public SC_BasicSlantedORL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 3);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 4);
                // Offset at 5 lands right after the two angles: BuildingMaterial, Height,
                // Thickness, OSlantAngle, ISlantAngle, Offset, Layer, and so on.
                this.RegisterInputParam(ParamFactory.Offset, 5);
            }

            /// <summary>
            /// Same preset as the center-line state except that ReferenceLineLocation is OUTSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Basic,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.OUTSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, null, Resources.ImageResources.Settings_Wall_ContextMenu_Basic, true, true);
                // The composite target keeps the outside line: SC_CompositeSlantedORL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Composite);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Going to trapezoid from this state keeps the outside line, since
                // SC_BasicTrapezoidORL uses OUTSIDE as well.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_BasicTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_BasicOutsideRL, true, true);
                // Returns to the center-line basic state, which drops the Offset input on rebuild.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (a, s) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicInsideRL);
            }
        }

        /// <summary>
        /// Basic structure, straight wall, inside reference line. Its inputs match the outside-line
        /// state.
        /// </summary>
        private sealed class SC_BasicSlantedIRL : SC_Basic {
            public override Guid Guid => new Guid("{10A897A4-9C93-42F0-899F-BBD1D09EFA86}");

            public SC_BasicSlantedIRL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 3);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 4);
                // Offset again sits at position 5, after the angles and before Layer.
                this.RegisterInputParam(ParamFactory.Offset, 5);
            }

            /// <summary>
            /// Only ReferenceLineLocation differs from the other straight basic states: it is
            /// INSIDE here.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Basic,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.INSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, null, Resources.ImageResources.Settings_Wall_ContextMenu_Basic, true, true);
                // Composite keeps the inside line through SC_CompositeSlantedIRL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Composite);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Trapezoid again targets the outside-line trapezoid state, so the inside line is
                // replaced by outside.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_BasicTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_BasicCenterRL);
                // The inside option is the checked, handler-less entry in this state.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_BasicInsideRL, true, true);
            }
        }

        /// <summary>
        /// Basic structure, trapezoid wall, outside reference line. It replaces the slant angles
        /// with a second thickness.
        /// </summary>
        private sealed class SC_BasicTrapezoidORL : SC_Basic {
            public override Guid Guid => new Guid("{65372F54-582F-4935-BEC5-68808A26141F}");

            public SC_BasicTrapezoidORL(Guid parentGuid) : base(parentGuid) {
                // With Thickness already at 2, these give BuildingMaterial, Height, Thickness,
                // Thickness2, Offset, Layer, and so on, with no slant angle inputs.
                this.RegisterInputParam(ParamFactory.Thickness2, 3);
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// WallType is TRAPEZOID and the line is OUTSIDE. This is the only basic state with
            /// trapezoid geometry.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Basic,
                    WallType = (int)AC_Wall_Types.TRAPEZOID,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.OUTSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, null, Resources.ImageResources.Settings_Wall_ContextMenu_Basic, true, true);
                // Composite targets the composite trapezoid with the outside line, keeping both
                // geometry and line.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Composite);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                // Straight returns to SC_BasicSlantedORL, the basic straight state that shares the
                // outside line.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Slanted);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, null, Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid, true, true);
                // This uses the overload with a bool, which adds the reference line entry disabled
                // and with no submenu, because the basic trapezoid offers no other line position.
                Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation, null, false);
            }
        }

        /// <summary>
        /// Shared layer for the seven composite states. It supplies the composite name, description
        /// and icon, and the Composite input at the head of the list.
        /// </summary>
        private abstract class SC_Composite : SC_Base {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_Composite_Description;
            public override Bitmap Icon => Resources.ImageResources.Settings_Wall_Composite;
            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_Composite_Name;
            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_Composite_NickName;

            protected SC_Composite(Guid parentGuid) : base(parentGuid) {
                // Composite sits at position 0, ahead of Height. This layer registers no
                // Thickness, so the straight composite states below have none.
                this.RegisterInputParam(ParamFactory.Composite, 0);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, center reference line. This is the type passed to
        /// the base constructor of AC_Wall_Settings.
        /// </summary>
        private sealed class SC_CompositeSlantedCRL : SC_Composite {
            public override Guid Guid => new Guid("{18848F79-F718-4735-8670-B983CBE0DF32}");

            public SC_CompositeSlantedCRL(Guid parentGuid) : base(parentGuid) {
                // Positions 2 and 3 give Composite, Height, OSlantAngle, ISlantAngle, Layer, and
                // so on. There is no Offset input.
                this.RegisterInputParam(ParamFactory.OSlantAngle, 2);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 3);
            }

            /// <summary>
            /// StructureType is AC_Composite, geometry is STRAIGHT and the line is CENTER.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CENTER
                });

            /// <summary>
            /// Composite menus use the same three groups as the basic ones, but the reference line
            /// group adds a separator and three core-based positions.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Switching to basic keeps the center line by targeting SC_BasicSlantedCRL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Composite trapezoid is available with the outside line, so this choice also
                // moves the line to outside.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL, true, true);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL);
                // The separator divides the plain positions above from the core positions below.
                // Only composite states build this second block.
                Menu_AppendSeparator(rlSubmenu.DropDown);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, outside reference line, with Offset.
        /// </summary>
        private sealed class SC_CompositeSlantedORL : SC_Composite {
            public override Guid Guid => new Guid("{5C2222CD-B965-4E31-AE00-EACE02810FEC}");

            public SC_CompositeSlantedORL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 2);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 3);
                // Offset at 4 gives Composite, Height, OSlantAngle, ISlantAngle, Offset, Layer,
                // and so on.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// Preset fields are AC_Composite, STRAIGHT and OUTSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.OUTSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic keeps the outside line through SC_BasicSlantedORL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // The trapezoid target already uses the outside line, so no other option changes.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                // Outside is this state's checked entry and has no handler.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL, true, true);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, inside reference line. It registers the same inputs
        /// as the outside-line composite state.
        /// </summary>
        private sealed class SC_CompositeSlantedIRL : SC_Composite {
            public override Guid Guid => new Guid("{A004314B-65C3-40D2-862B-BC89C3DD9514}");

            public SC_CompositeSlantedIRL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 2);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 3);
                // Offset is again at 4, so the list reads Composite, Height, OSlantAngle,
                // ISlantAngle, Offset, Layer, and so on.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// The line is INSIDE, while the other two fields match the other straight composite
            /// states.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.INSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic keeps the inside line through SC_BasicSlantedIRL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Trapezoid targets the outside-line composite trapezoid, so the inside line
                // becomes outside.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL);
                // Inside is the checked entry here.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL, true, true);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, reference line at the core center. It has no Offset
        /// input.
        /// </summary>
        private sealed class SC_CompositeSlantedCCRL : SC_Composite {
            public override Guid Guid => new Guid("{286DB752-A34A-49F6-B1D7-22AB330620DC}");

            public SC_CompositeSlantedCCRL(Guid parentGuid) : base(parentGuid) {
                // These two calls pass no position, unlike the slant angle registrations in the
                // other composite states, so the angles land wherever the single-argument overload
                // puts them.
                this.RegisterInputParam(ParamFactory.OSlantAngle);
                this.RegisterInputParam(ParamFactory.ISlantAngle);
            }

            /// <summary>
            /// ReferenceLineLocation is CORE_CENTER. Only composite states use core positions.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CORE_CENTER
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic has no core positions, so this switches to the center-line basic state
                // SC_BasicSlantedCRL.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Trapezoid goes to the core-outside composite trapezoid, the only trapezoid state
                // with a core line.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidCORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
                // Core center is the checked entry in this state.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL, true, true);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, reference line on the core's outside face, with
        /// Offset.
        /// </summary>
        private sealed class SC_CompositeSlantedCORL : SC_Composite {
            public override Guid Guid => new Guid("{744BEFBD-CC8A-4316-AD2D-25BC5436D14A}");

            public SC_CompositeSlantedCORL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 2);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 3);
                // Offset at 4 gives Composite, Height, OSlantAngle, ISlantAngle, Offset, Layer,
                // and so on.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// ReferenceLineLocation is CORE_OUTSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CORE_OUTSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic has no core line, so this switches to the center-line basic state.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Trapezoid keeps the core-outside line through SC_CompositeTrapezoidCORL.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidCORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                // Core outside is checked here and has no handler.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL, true, true);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL);
            }
        }

        /// <summary>
        /// Composite structure, straight wall, reference line on the core's inside face, with
        /// Offset.
        /// </summary>
        private sealed class SC_CompositeSlantedCIRL : SC_Composite {
            public override Guid Guid => new Guid("{561D51EA-CF66-4B5E-86D9-B0C088FA525B}");

            public SC_CompositeSlantedCIRL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.OSlantAngle, 2);
                this.RegisterInputParam(ParamFactory.ISlantAngle, 3);
                // The inputs and positions match the core-outside state, so Offset sits after the
                // angles.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// ReferenceLineLocation is CORE_INSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CORE_INSIDE
                });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Like the other core states, switching to basic falls back to the center-line
                // basic state.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, null, Resources.ImageResources.Settings_Wall_ContextMenu_Slanted, true, true);
                // Trapezoid has no core-inside variant, so it targets the core-outside trapezoid
                // and the line moves from core inside to core outside.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidCORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCenterRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_InsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedIRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeInsideRL);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreCenterRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCCRL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreCenterRL);
                // Core inside is this state's checked entry.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreInsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreInsideRL, true, true);
            }
        }

        /// <summary>
        /// Composite structure, trapezoid wall, outside reference line. Unlike the straight
        /// composite states, it takes Thickness and Thickness2.
        /// </summary>
        private sealed class SC_CompositeTrapezoidORL : SC_Composite {
            public override Guid Guid => new Guid("{35AA0769-84CF-4797-8620-2D84D8C283FF}");

            public SC_CompositeTrapezoidORL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.Thickness, 2);
                this.RegisterInputParam(ParamFactory.Thickness2, 3);
                // With Composite at 0, the list becomes Composite, Height, Thickness, Thickness2,
                // Offset, Layer, and so on, with no slant angles.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// Preset fields are AC_Composite, TRAPEZOID and OUTSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.TRAPEZOID,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.OUTSIDE
            });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic lands on SC_BasicSlantedORL, keeping the outside line but changing the
                // geometry to straight, since only the basic trapezoid exists for basic structure
                // with this line.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                // Straight keeps the outside line through SC_CompositeSlantedORL.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Slanted);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, null, Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid, true, true);
                // For composite trapezoids the reference line menu offers only two choices:
                // outside, and core outside below the separator.
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL, true, true);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                // Core outside switches to the sibling trapezoid state and keeps the trapezoid
                // geometry.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidCORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL);
            }
        }

        /// <summary>
        /// Composite structure, trapezoid wall, reference line on the core's outside face. Its
        /// inputs match the outside-line composite trapezoid.
        /// </summary>
        private sealed class SC_CompositeTrapezoidCORL : SC_Composite {
            public override Guid Guid => new Guid("{2963224C-0126-4AC6-8CA2-2400DE579956}");

            public SC_CompositeTrapezoidCORL(Guid parentGuid) : base(parentGuid) {
                this.RegisterInputParam(ParamFactory.Thickness, 2);
                this.RegisterInputParam(ParamFactory.Thickness2, 3);
                // The positions match SC_CompositeTrapezoidORL: Composite, Height, Thickness,
                // Thickness2, Offset, Layer, and so on.
                this.RegisterInputParam(ParamFactory.Offset, 4);
            }

            /// <summary>
            /// ReferenceLineLocation is CORE_OUTSIDE with TRAPEZOID geometry.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Composite,
                    WallType = (int)AC_Wall_Types.TRAPEZOID,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.CORE_OUTSIDE
            });

            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Basic has no core line, so this goes to the center-line basic state and the
                // trapezoid geometry is dropped as well.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, null, Resources.ImageResources.Settings_Wall_ContextMenu_Composite, true, true);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, (s, a) => this.NotifyStateChange(typeof(SC_Profile), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Profile);
                ToolStripMenuItem geoSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry);
                // Straight keeps the core-outside line through SC_CompositeSlantedCORL.
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCORL), Resources.Resources.AC_Wall_Settings_Comp_Geometry), Resources.ImageResources.Settings_Wall_ContextMenu_Slanted);
                Menu_AppendItem(geoSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, null, Resources.ImageResources.Settings_Wall_ContextMenu_Trapezoid, true, true);
                ToolStripMenuItem rlSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation);
                // Outside switches to the outside-line composite trapezoid, keeping the geometry.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_OutsideRL, (s, a) => this.NotifyStateChange(typeof(SC_CompositeTrapezoidORL), Resources.Resources.AC_Wall_Settings_Comp_ReferenceLineLocation), Resources.ImageResources.Settings_Wall_ContextMenu_CompositeOutsideRL);
                Menu_AppendSeparator(rlSubmenu.DropDown);
                // Core outside is the checked entry in this state.
                Menu_AppendItem(rlSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_CoreOutsideRL, null, Resources.ImageResources.Settings_Wall_ContextMenu_CompositeCoreOutsideRL, true, true);
            }
        }

        /// <summary>
        /// Profile structure. This state overrides Guid, name and icon directly on SC_Base, because
        /// there is no intermediate profile layer.
        /// </summary>
        private sealed class SC_Profile : SC_Base {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_Profile_Description;
            public override Guid Guid => new Guid("{1DC77B9B-559B-4123-999B-A0A929202613}");
            public override Bitmap Icon => Resources.ImageResources.Settings_Wall_Profile;
            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_Profile_Name;
            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_Profile_NickName;

            public SC_Profile(Guid parentGuid) : base(parentGuid) {
                // Read as insertion positions, these give Profile, Height, Thickness, Offset,
                // Layer, and so on, with no slant angles or second thickness.
                this.RegisterInputParam(ParamFactory.Profile, 0);
                this.RegisterInputParam(ParamFactory.Thickness, 2);
                this.RegisterInputParam(ParamFactory.Offset, 3);
            }

            /// <summary>
            /// Besides the usual three fields, this also sets ProfileType to CORE_AND_VENEER.
            /// Geometry is fixed to STRAIGHT and the line to OUTSIDE.
            /// </summary>
            protected override Settings<Model.Settings.Wall> CreateInstanceT() => new Settings<Model.Settings.Wall>(
                new Model.Settings.Wall {
                    StructureType = AC_Elem_Structure.AC_Profile,
                    WallType = (int)AC_Wall_Types.STRAIGHT,
                    ProfileType = (int)AC_Profile_Types.CORE_AND_VENEER,
                    ReferenceLineLocation = (int)AC_Wall_ReferenceLinePositions.OUTSIDE
                });

            /// <summary>
            /// Only the structure group has choices here. The geometry and reference line entries
            /// are added disabled.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structSubmenu = Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Structure);
                // Leaving profile lands on the center-line basic state rather than keeping the
                // outside line.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, (s, a) => this.NotifyStateChange(typeof(SC_BasicSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Basic);
                // Composite likewise lands on the center-line composite state.
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, (s, a) => this.NotifyStateChange(typeof(SC_CompositeSlantedCRL), Resources.Resources.AC_Wall_Settings_Comp_Structure), Resources.ImageResources.Settings_Wall_ContextMenu_Composite);
                Menu_AppendItem(structSubmenu.DropDown, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, null, Resources.ImageResources.Settings_Wall_ContextMenu_Profile, true, true);
                // These entries use the overload with a bool and are added disabled with no
                // submenus, because the profile state fixes both geometry and reference line.
                Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry, null, false);
                Menu_AppendItem(menu, Resources.Resources.AC_Wall_Settings_Comp_ContextMenu_ReferenceLineLocation, null, false);
            }
        }
        #endregion
    }
}
