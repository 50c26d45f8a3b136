/*
 * Builds a Grasshopper component, marked obsolete and hidden from the toolbar, that turns optional
 * inputs into a wall settings object. It has five interchangeable nested sub-components: basic or
 * composite structure crossed with slanted or trapezoid geometry, plus a profile structure. The
 * current sub-component is StateManager.ActiveState. The right-click menu reads it to check the
 * current structure and geometry items, and each click handler changes one axis while keeping the
 * other by calling SwitchToState with the target nested type. Each nested class registers its own
 * ordered inputs and one wall settings output, and its SolveInstance reads those inputs by
 * position into a fresh Model.Settings.Wall. Read and Write add a version entry around the base
 * class's own archive work.
 */
namespace ArchiCAD.Components
{
    using Base;
    using PersistentParameters.Attributes;
    using PersistentParameters.Settings;
    using PersistentParams;
    using Rhino;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using GH_IO.Serialization;
    using GH_IO.Types;
    using Grasshopper.Kernel;
    using Grasshopper.Kernel.Parameters;
    using Grasshopper.Kernel.Types;
    using Resources;
    using Types;

    /// <summary>
    /// Marked obsolete, so any code that refers to this type gets a compiler warning; the hidden
    /// exposure below keeps it off the toolbar panels.
    /// </summary>
    [Obsolete]
    public sealed class AC_Wall_Settings_V2 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Archive version 2.0.0. It is set once in the constructor and written by Write under the
        /// AC_WallSettingsComponent key; Read never compares anything against it.
        /// </summary>
        private readonly GH_Version mVersion;

        /// <summary>
        /// Icon for the parent component; each nested class supplies its own icon through its own
        /// Icon override.
        /// </summary>
        protected override Bitmap Icon => ImageResources.Settings_Wall_General;

        /// <summary>
        /// Grasshopper matches saved instances to this class by this identifier, so the literal
        /// must stay unchanged. A new Guid is built on each access, but always from the same text,
        /// so the value is stable.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{97889B6F-5EAB-4EE9-A243-4E87862AA1ED}");

        /// <summary>
        /// Hidden exposure keeps the component off the toolbar panels, while instances already
        /// placed in a document keep working.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Passes five resource strings and CompositeSlanted's type to the base constructor. The
        /// other four sub-component types are reached only through the context menu handlers.
        /// </summary>
        public AC_Wall_Settings_V2()
            : base(
                Resources.AC_Wall_Settings_Comp_Name,
                Resources.AC_Wall_Settings_Comp_NickName,
                Resources.AC_Wall_Settings_Comp_Description,
                Resources.AC_ARCHICAD,
                Resources.AC_Settings,
                typeof(CompositeSlanted))
        {
            // Only Write reads this value.
            mVersion = new GH_Version(2, 0, 0);
        }

        #region Sub Functions

        /// <summary>
        /// The four predicates classify StateManager.ActiveState along two axes: IsBasic and
        /// IsComposite by structure, IsSlanted and IsTrapezoid by geometry. Profile matches none of
        /// them, so all four return false while it is active. The handlers below rely on this to
        /// fall into their else branch.
        /// </summary>
        private bool IsBasic() => StateManager.ActiveState is BasicSlanted || StateManager.ActiveState is BasicTrapezoid;

        /// <summary>
        /// For each of the four grid states, exactly one of IsBasic and IsComposite is true; both
        /// are false for Profile.
        /// </summary>
        private bool IsComposite() => ((StateManager.ActiveState is CompositeSlanted) || StateManager.ActiveState is CompositeTrapezoid);

        /// <summary>
        /// Pairs with the Straight menu item; both slanted classes set WallType 0 in their
        /// SolveInstance.
        /// </summary>
        private bool IsSlanted() => StateManager.ActiveState is BasicSlanted || StateManager.ActiveState is CompositeSlanted;

        /// <summary>
        /// Both trapezoid classes set WallType 1. This predicate decides which geometry the
        /// structure handlers keep when switching.
        /// </summary>
        private bool IsTrapezoid() => StateManager.ActiveState is BasicTrapezoid || StateManager.ActiveState is CompositeTrapezoid;

        #endregion Sub Functions

        #region Events

        /// <summary>
        /// Switches the structure to basic while keeping the current geometry. From
        /// CompositeTrapezoid the result is BasicTrapezoid. From CompositeSlanted or from Profile,
        /// IsTrapezoid is false, so the result is BasicSlanted.
        /// </summary>
        private void OnBasicWallClicked(object sender, EventArgs args)
        {
            // Only the two trapezoid states take this branch; slanted states and Profile go to the
            // else branch.
            if (IsTrapezoid())
            {
                // Every handler passes a resource label and false. The structure handlers pass the
                // Structure label and the geometry handlers pass the Geometry label.
                SwitchToState(typeof(BasicTrapezoid), Resources.AC_Wall_Settings_Comp_Structure, false);
            }
            else
            {
                SwitchToState(typeof(BasicSlanted), Resources.AC_Wall_Settings_Comp_Structure, false);
            }
        }

        /// <summary>
        /// Composite counterpart of OnBasicWallClicked. CompositeTrapezoid is chosen only when the
        /// active state is already trapezoid; otherwise the result is CompositeSlanted, including
        /// when leaving Profile.
        /// </summary>
        private void OnCompositeWallClicked(object sender, EventArgs args)
        {
            if (IsTrapezoid())
            {
                SwitchToState(typeof(CompositeTrapezoid), Resources.AC_Wall_Settings_Comp_Structure, false);
            }
            else
            {
                SwitchToState(typeof(CompositeSlanted), Resources.AC_Wall_Settings_Comp_Structure, false);
            }
        }

        /// <summary>
        /// Profile has no geometry variant, so this handler switches unconditionally. The geometry
        /// submenu is then disabled the next time the menu is built.
        /// </summary>
        private void OnProfileWallClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Profile), Resources.AC_Wall_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Switches the geometry to slanted while keeping the structure: BasicTrapezoid becomes
        /// BasicSlanted and CompositeTrapezoid becomes CompositeSlanted. IsBasic is false for
        /// Profile, so a click from Profile would land on CompositeSlanted, but the geometry
        /// submenu is disabled while Profile is active.
        /// </summary>
        private void OnStraightWallClicked(object sender, EventArgs args)
        {
            if (IsBasic())
            {
                SwitchToState(typeof(BasicSlanted), Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
            else
            {
                SwitchToState(typeof(CompositeSlanted), Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
        }

        /// <summary>
        /// Trapezoid counterpart of OnStraightWallClicked: BasicSlanted becomes BasicTrapezoid and
        /// CompositeSlanted becomes CompositeTrapezoid. A state that is already trapezoid is
        /// switched to its own type again.
        /// </summary>
        private void OnTrapezoidWallClicked(object sender, EventArgs args)
        {
            if (IsBasic())
            {
                SwitchToState(typeof(BasicTrapezoid), Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
            else
            {
                SwitchToState(typeof(CompositeTrapezoid), Resources.AC_Wall_Settings_Comp_Geometry, false);
            }
        }

        #endregion Events

        /// <summary>
        /// Builds the menu entries from the state at the moment of the call. Check marks and the
        /// enabled flag come from the predicates, not from stored fields, so they follow each
        /// switch made by the handlers.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items come first, then a block between two separators holding the structure and
            // geometry submenus.
            base.AppendAdditionalComponentMenuItems(menu);

            // The separator keeps the wall-specific submenus apart from the base class's items.
            Menu_AppendSeparator(menu);

            // A null click handler makes this a parent entry; its DropDown receives the three
            // structure choices.
            ToolStripMenuItem structureMenu = Menu_AppendItem(menu, Resources.AC_Wall_Settings_Comp_ContextMenu_Structure, null);
            // After the handler come the icon, the enabled flag and the checked flag. For each of
            // the five nested states, exactly one of the three structure items is checked.
            Menu_AppendItem(structureMenu.DropDown, Resources.AC_Wall_Settings_Comp_ContextMenu_Basic, OnBasicWallClicked, ImageResources.Settings_Wall_ContextMenu_Basic, true, IsBasic());
            Menu_AppendItem(structureMenu.DropDown, Resources.AC_Wall_Settings_Comp_ContextMenu_Composite, OnCompositeWallClicked, ImageResources.Settings_Wall_ContextMenu_Composite, true, IsComposite());
            // Profile has no helper predicate, so its check is tested inline with a type pattern.
            Menu_AppendItem(structureMenu.DropDown, Resources.AC_Wall_Settings_Comp_ContextMenu_Profile, OnProfileWallClicked, ImageResources.Settings_Wall_ContextMenu_Profile, true, StateManager.ActiveState is Profile);

            // Second parent entry, built the same way as the structure one, holding the slanted
            // and trapezoid choices.
            ToolStripMenuItem geometryMenu = Menu_AppendItem(menu, Resources.AC_Wall_Settings_Comp_ContextMenu_Geometry, null);
            // Profile has no slanted or trapezoid variant, so the whole geometry submenu is greyed
            // out while it is active and neither of its handlers can be reached.
            geometryMenu.Enabled = !(StateManager.ActiveState is Profile);
            // The Straight item uses the slanted icon and IsSlanted for its check mark.
            Menu_AppendItem(geometryMenu.DropDown, Resources.AC_Wall_Settings_Comp_ContextMenu_Straight, OnStraightWallClicked, ImageResources.Settings_Wall_ContextMenu_Slanted, true, IsSlanted());
            // For the four grid states exactly one geometry item is checked; with Profile active
            // neither is, and both are disabled with their parent.
            Menu_AppendItem(geometryMenu.DropDown, Resources.AC_Wall_Settings_Comp_ContextMenu_Trapezoid, OnTrapezoidWallClicked, ImageResources.Settings_Wall_ContextMenu_Trapezoid, true, IsTrapezoid());

            // The trailing separator closes the wall block.
            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Reads the version entry before delegating to the base class. The value returned by
        /// GetVersion is discarded, so nothing in this method branches on it.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The catch below handles only NullReferenceException from this call; any other
                // exception propagates out of Read before the base class reads anything.
                reader.GetVersion("AC_WallSettingsComponent");
            }
            catch (NullReferenceException)
            {
                // Bakery component, version filed not saved in archive!!!
            }

            // Whether Read succeeds depends only on the base class result, which is returned
            // unchanged.
            return base.Read(reader);
        }

        /// <summary>
        /// Writes the version entry first, then lets the base class write its own data, and returns
        /// the base result.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one Read requests, or Read's lookup would not find this
            // entry.
            writer.SetVersion("AC_WallSettingsComponent", mVersion);
            return base.Write(writer);
        }

        #region Sub Classes

        /// <summary>
        /// Basic structure with slanted geometry, with twelve inputs: building material, height,
        /// thickness, outside and inside slant angles, layer, story, ID, three integer codes and
        /// property settings. SolveInstance reads them by these same positions, so inserting or
        /// reordering a registration means renumbering every later GetData and InputParams index.
        /// </summary>
        private sealed class BasicSlanted : AC_SubComponent
        {
            public override string Description => Resources.AC_Wall_Settings_Comp_Basic_Description;

            /// <summary>
            /// The five nested classes each use a different literal here, and all five differ from
            /// ComponentGuid.
            /// </summary>
            public override Guid Guid => new Guid("{073007CC-316E-4F04-B1E5-375B4FDD53A1}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.AC_Wall_Settings_Comp_Basic_Name;

            public override string NickName => Resources.AC_Wall_Settings_Comp_Basic_NickName;

            /// <summary>
            /// Receives the parent's identifier and hands it to AC_SubComponent. Every input is
            /// marked Optional, so the component solves with any subset connected, including none.
            /// </summary>
            public BasicSlanted(Guid parentGuid)
                : base(parentGuid)
            {
                // --- Inputs ---
                RegisterInputParam(new BuildingMaterial
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description,
                    Optional = true
                });

                // Height at index 1; SolveInstance copies it without unit conversion or range
                // checks.
                Param_Number height = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Thickness at index 2, a plain number read into Thickness.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // AngleParameter with UseDegrees set makes the input take degrees by default.
                // Users can switch this flag on the parameter, which is why SolveInstance reads
                // the flag at solve time instead of assuming degrees.
                Param_Number outsideSlantAngle = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                };
                RegisterInputParam(outsideSlantAngle);

                // Inside slant angle at index 4, with its own degrees flag, separate from the
                // outside angle's flag.
                Param_Number insideSlantAngle = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                };
                RegisterInputParam(insideSlantAngle);

                // Layer and story are custom persistent parameters; SolveInstance reads them
                // through Ref wrappers and stores their Value.
                RegisterInputParam(new Layer
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                });

                // The ID string input at index 7 is copied into Id as given.
                Param_String id = new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                // The three integer inputs from here on are passed through as raw integers;
                // SolveInstance applies no range or membership check.
                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                // Registered as the position input; SolveInstance stores it in PositionCategory.
                Param_Integer interiorExteriorStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(interiorExteriorStatus);

                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                // Property settings is the last input, at index 11 in this class.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // --- Outputs ---
                RegisterOutputParam(new PersistentParameters.Settings.Wall
                {
                    Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Starts from a fresh wall tagged as basic structure with WallType 0, then copies each
            /// input that has data. GetData returns false for an empty optional input, and the
            /// matching property is then not assigned by this method. The twelve reads use indices
            /// 0 to 11 in registration order.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A new Wall is built on every solve, so values from one iteration never carry
                // into the next.
                var wall = new Model.Settings.Wall
                {
                    StructureType = Base.AC_Elem_Structure.AC_Basic,
                    WallType = 0
                };

                // Null before the call. GetData fills it only when data exists, so Value is read
                // only inside the true branch.
                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    // Basic structures set BuildingMaterial only; Composite is never assigned in
                    // this class.
                    wall.BuildingMaterial = buildingMaterial.Value;
                }

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    wall.Height = height.Value;
                }

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                {
                    wall.Thickness = thickness.Value;
                }

                GH_Number outsideSlantAngle = null;
                if (dataAccess.GetData(3, ref outsideSlantAngle))
                {
                    // Index 3 must hold the outside slant Param_Number registered in the
                    // constructor, or the cast fails. With UseDegrees on, an input of 45 becomes
                    // π/4 ≈ 0.7854 radians. With it off, the number is taken to be radians already
                    // and stored unchanged.
                    var isUsingDegrees = ((Param_Number)InputParams[3]).UseDegrees;
                    double outsideSlantAngleValue = isUsingDegrees ? RhinoMath.ToRadians(outsideSlantAngle.Value) : outsideSlantAngle.Value;
                    wall.OutsideSlantAngle = outsideSlantAngleValue;
                }

                GH_Number insideSlantAngle = null;
                if (dataAccess.GetData(4, ref insideSlantAngle))
                {
                    // Same conversion for the inside angle at index 4. Because each angle input
                    // has its own flag, one may be entered in degrees and the other in radians;
                    // both end up in radians.
                    var isUsingDegrees = ((Param_Number)InputParams[4]).UseDegrees;
                    double insideSlantAngleValue = isUsingDegrees ? RhinoMath.ToRadians(insideSlantAngle.Value) : insideSlantAngle.Value;
                    wall.InsideSlantAngle = insideSlantAngleValue;
                }

                Ref<Model.Attributes.Layer> layer = null;
                // Layer sits at index 5 here because the two angle inputs occupy 3 and 4.
                if (dataAccess.GetData(5, ref layer))
                {
                    wall.Layer = layer.Value;
                }

                Ref<Model.Viewpoints.Story> homeStory = null;
                // The story input is stored as HomeStory.
                if (dataAccess.GetData(6, ref homeStory))
                {
                    wall.HomeStory = homeStory.Value;
                }

                GH_String idStr = null;
                if (dataAccess.GetData(7, ref idStr))
                {
                    wall.Id = idStr.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(8, ref structuralFunction))
                {
                    // The structural function code is copied as an integer; which values are
                    // meaningful is left to whatever later consumes the wall.
                    wall.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer interiorExteriorStatus = null;
                if (dataAccess.GetData(9, ref interiorExteriorStatus))
                {
                    wall.PositionCategory = interiorExteriorStatus.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(10, ref renovationStatus))
                {
                    wall.RenovationStatus = renovationStatus.Value;
                }

                // Read as AC_PropertySettings, and its Value is stored in PropertySettings.
                AC_PropertySettings attributes = null;
                if (dataAccess.GetData(11, ref attributes))
                {
                    wall.PropertySettings = attributes.Value;
                }

                // The single output at index 0 receives the wall even when no input had data,
                // carrying only StructureType and WallType.
                dataAccess.SetData(0, wall);
            }
        }

        /// <summary>
        /// Basic structure with trapezoid geometry. The input list matches BasicSlanted except that
        /// the two slant angles are replaced by one second thickness, so there are eleven inputs
        /// and every index from layer onward is one lower than in BasicSlanted.
        /// </summary>
        private sealed class BasicTrapezoid : AC_SubComponent
        {
            public override string Description => Resources.AC_Wall_Settings_Comp_Basic_Description;

            public override Guid Guid => new Guid("{B8FB9968-A792-4649-AF29-CCAEBC624C04}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.AC_Wall_Settings_Comp_Basic_Name;

            public override string NickName => Resources.AC_Wall_Settings_Comp_Basic_NickName;

            /// <summary>
            /// Same parent hand-off as the other sub-components; slot 0 again takes a building
            /// material.
            /// </summary>
            public BasicTrapezoid(Guid parentGuid)
                : base(parentGuid)
            {
                // --- Inputs ---
                RegisterInputParam(new BuildingMaterial
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_BuildingMaterial_Description,
                    Optional = true
                });

                Param_Number height = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                Param_Number thickness = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // The second thickness sits at index 3, where BasicSlanted has its outside slant
                // angle, and is read into ThicknessTrapezoid.
                Param_Number thickness2 = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness2);

                // From layer onward the registrations match the shared tail used by every
                // sub-component: layer, story, ID, three integer codes and property settings.
                RegisterInputParam(new Layer
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                });

                Param_String id = new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                Param_Integer interiorExteriorStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(interiorExteriorStatus);

                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // --- Outputs ---
                RegisterOutputParam(new PersistentParameters.Settings.Wall
                {
                    Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Same flow as BasicSlanted.SolveInstance, but with WallType 1 and no angle
            /// conversion, since this class has no angle inputs.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // Basic structure with WallType 1 marks the trapezoid geometry.
                var wall = new Model.Settings.Wall
                {
                    StructureType = Base.AC_Elem_Structure.AC_Basic,
                    WallType = 1
                };

                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    wall.BuildingMaterial = buildingMaterial.Value;
                }

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    wall.Height = height.Value;
                }

                GH_Number thickness = null;
                // The first thickness at index 2 goes to Thickness, as in the slanted basic class.
                if (dataAccess.GetData(2, ref thickness))
                {
                    wall.Thickness = thickness.Value;
                }

                GH_Number thickness2 = null;
                // If only one thickness is connected, the other property stays unassigned by this
                // method; the two values are not compared or ordered here.
                if (dataAccess.GetData(3, ref thickness2))
                {
                    wall.ThicknessTrapezoid = thickness2.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                // Layer at index 4; each index from here is one lower than in BasicSlanted.
                if (dataAccess.GetData(4, ref layer))
                {
                    wall.Layer = layer.Value;
                }

                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(5, ref homeStory))
                {
                    wall.HomeStory = homeStory.Value;
                }

                GH_String idStr = null;
                if (dataAccess.GetData(6, ref idStr))
                {
                    wall.Id = idStr.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                {
                    wall.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer interiorExteriorStatus = null;
                if (dataAccess.GetData(8, ref interiorExteriorStatus))
                {
                    wall.PositionCategory = interiorExteriorStatus.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    wall.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings attributes = null;
                // Property settings is the last input, at index 10 in this class.
                if (dataAccess.GetData(10, ref attributes))
                {
                    wall.PropertySettings = attributes.Value;
                }

                dataAccess.SetData(0, wall);
            }
        }

        /// <summary>
        /// Composite structure with slanted geometry. A composite input takes slot 0 and there is
        /// no thickness input, so the two angles sit at indices 2 and 3 and the list has eleven
        /// entries.
        /// </summary>
        private sealed class CompositeSlanted : AC_SubComponent
        {
            public override string Description => Resources.AC_Wall_Settings_Comp_Composite_Description;

            public override Guid Guid => new Guid("{E4A2DDD4-145E-42E6-8E4F-1F1C98300877}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.AC_Wall_Settings_Comp_Composite_Name;

            public override string NickName => Resources.AC_Wall_Settings_Comp_Composite_NickName;

            /// <summary>
            /// Slot 0 registers a Composite parameter instead of a building material.
            /// </summary>
            public CompositeSlanted(Guid parentGuid)
                : base(parentGuid)
            {
                // --- Inputs ---
                RegisterInputParam(new Composite
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Composite_Description,
                    Optional = true
                });

                Param_Number height = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // The angle inputs are set up exactly as in BasicSlanted, with AngleParameter and
                // UseDegrees, but they are registered one position earlier.
                Param_Number outsideSlantAngle = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_OSlantAngle_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                };
                RegisterInputParam(outsideSlantAngle);

                Param_Number insideSlantAngle = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_ISlantAngle_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                };
                RegisterInputParam(insideSlantAngle);

                RegisterInputParam(new Layer
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                });

                Param_String id = new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                Param_Integer interiorExteriorStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(interiorExteriorStatus);

                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // --- Outputs ---
                RegisterOutputParam(new PersistentParameters.Settings.Wall
                {
                    Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Tags the wall as composite with WallType 0. Thickness is never assigned here because
            /// no input feeds it.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var wall = new Model.Settings.Wall
                {
                    StructureType = Base.AC_Elem_Structure.AC_Composite,
                    WallType = 0
                };

                // Replaces the building material read of the basic classes; only the composite
                // classes set wall.Composite.
                Ref<Model.Attributes.Composite> composite = null;
                if (dataAccess.GetData(0, ref composite))
                {
                    wall.Composite = composite.Value;
                }

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    wall.Height = height.Value;
                }

                GH_Number outsideSlantAngle = null;
                if (dataAccess.GetData(2, ref outsideSlantAngle))
                {
                    // The flag is read from InputParams[2] here, not [3] as in BasicSlanted,
                    // because the missing thickness moves the angles down one slot. For example,
                    // 10 entered in degrees becomes about 0.1745 radians.
                    var isUsingDegrees = ((Param_Number)InputParams[2]).UseDegrees;
                    double outsideSlantAngleValue = isUsingDegrees ? RhinoMath.ToRadians(outsideSlantAngle.Value) : outsideSlantAngle.Value;
                    wall.OutsideSlantAngle = outsideSlantAngleValue;
                }

                GH_Number insideSlantAngle = null;
                if (dataAccess.GetData(3, ref insideSlantAngle))
                {
                    // The inside angle's flag comes from InputParams[3], matching its registration
                    // slot.
                    var isUsingDegrees = ((Param_Number)InputParams[3]).UseDegrees;
                    double insideSlantAngleValue = isUsingDegrees ? RhinoMath.ToRadians(insideSlantAngle.Value) : insideSlantAngle.Value;
                    wall.InsideSlantAngle = insideSlantAngleValue;
                }

                Ref<Model.Attributes.Layer> layer = null;
                // Layer at index 4, the same position as in both trapezoid classes.
                if (dataAccess.GetData(4, ref layer))
                {
                    wall.Layer = layer.Value;
                }

                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(5, ref homeStory))
                {
                    wall.HomeStory = homeStory.Value;
                }

                GH_String idStr = null;
                if (dataAccess.GetData(6, ref idStr))
                {
                    wall.Id = idStr.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                {
                    wall.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer interiorExteriorStatus = null;
                if (dataAccess.GetData(8, ref interiorExteriorStatus))
                {
                    wall.PositionCategory = interiorExteriorStatus.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    wall.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings attributes = null;
                if (dataAccess.GetData(10, ref attributes))
                {
                    wall.PropertySettings = attributes.Value;
                }

                // As in every sub-component, the wall is emitted at output 0 whether or not any
                // input had data.
                dataAccess.SetData(0, wall);
            }
        }

        /// <summary>
        /// Composite structure with trapezoid geometry, with eleven inputs: composite, height, two
        /// thicknesses, then the shared tail. Apart from slot 0, the inputs sit at the same indices
        /// as in BasicTrapezoid.
        /// </summary>
        private class CompositeTrapezoid : AC_SubComponent
        {
            public override string Description => Resources.AC_Wall_Settings_Comp_Composite_Description;

            public override Guid Guid => new Guid("{DBD842F6-9E0B-4C98-89FF-BCCDE4F0DF4E}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.AC_Wall_Settings_Comp_Composite_Name;

            public override string NickName => Resources.AC_Wall_Settings_Comp_Composite_NickName;

            public CompositeTrapezoid(Guid parentGuid)
                : base(parentGuid)
            {
                // --- Inputs ---
                RegisterInputParam(new Composite
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Composite_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Composite_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Composite_Description,
                    Optional = true
                });

                Param_Number height = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                Param_Number thickness = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                // Second thickness at index 3, feeding ThicknessTrapezoid in SolveInstance.
                Param_Number thickness2 = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness2_Description,
                    Optional = true
                };
                RegisterInputParam(thickness2);

                RegisterInputParam(new Layer
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                });

                Param_String id = new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                Param_Integer interiorExteriorStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(interiorExteriorStatus);

                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // --- Outputs ---
                RegisterOutputParam(new PersistentParameters.Settings.Wall
                {
                    Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Composite structure with WallType 1. Unlike CompositeSlanted, this class can set
            /// both Thickness and ThicknessTrapezoid.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var wall = new Model.Settings.Wall
                {
                    StructureType = Base.AC_Elem_Structure.AC_Composite,
                    WallType = 1
                };

                Ref<Model.Attributes.Composite> composite = null;
                // The composite at index 0 is stored through its Ref wrapper's Value.
                if (dataAccess.GetData(0, ref composite))
                {
                    wall.Composite = composite.Value;
                }

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    wall.Height = height.Value;
                }

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                {
                    wall.Thickness = thickness.Value;
                }

                GH_Number thickness2 = null;
                // ThicknessTrapezoid is set only when index 3 has data, independent of whether
                // Thickness was set.
                if (dataAccess.GetData(3, ref thickness2))
                {
                    wall.ThicknessTrapezoid = thickness2.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                {
                    wall.Layer = layer.Value;
                }

                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(5, ref homeStory))
                {
                    wall.HomeStory = homeStory.Value;
                }

                GH_String idStr = null;
                if (dataAccess.GetData(6, ref idStr))
                {
                    wall.Id = idStr.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                {
                    wall.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer interiorExteriorStatus = null;
                if (dataAccess.GetData(8, ref interiorExteriorStatus))
                {
                    wall.PositionCategory = interiorExteriorStatus.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    wall.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings attributes = null;
                // Index 10 is the last input, as in the other eleven-input classes.
                if (dataAccess.GetData(10, ref attributes))
                {
                    wall.PropertySettings = attributes.Value;
                }

                dataAccess.SetData(0, wall);
            }
        }

        /// <summary>
        /// Profile structure, reachable only through the Structure submenu. Its ten inputs are a
        /// parametric profile, height, thickness and the shared tail. It has no angle or second
        /// thickness inputs, which is why the geometry submenu is disabled while it is active.
        /// </summary>
        private class Profile : AC_SubComponent
        {
            public override string Description => Resources.AC_Wall_Settings_Comp_Profile_Description;

            public override Guid Guid => new Guid("{C11D6977-D8BE-4B52-81DF-BEC7C8B8E6B5}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Profile;

            public override string Name => Resources.AC_Wall_Settings_Comp_Profile_Name;

            public override string NickName => Resources.AC_Wall_Settings_Comp_Profile_NickName;

            /// <summary>
            /// Slot 0 takes a parametric profile parameter instead of a material or composite.
            /// </summary>
            public Profile(Guid parentGuid)
                : base(parentGuid)
            {
                // --- Inputs ---
                RegisterInputParam(new PersistentParameters.ParametricProfile
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Profile_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Profile_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Profile_Description,
                    Optional = true
                });

                Param_Number height = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Height_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Height_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Height_Description,
                    Optional = true
                };
                RegisterInputParam(height);

                // Profile walls keep a single thickness input, at index 2.
                Param_Number thickness = new Param_Number
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Thickness_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Thickness_Description,
                    Optional = true
                };
                RegisterInputParam(thickness);

                RegisterInputParam(new Layer
                {
                    Name = Resources.AC_Wall_Settings_Comp_IParam_Layer_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_IParam_Layer_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_IParam_Layer_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story
                {
                    Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = Resources.AC_Elem_Settings_Comp_StoryItem_Wall_Description,
                    Optional = true
                });

                Param_String id = new Param_String
                {
                    Name = Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_ID_Description,
                    Optional = true
                };
                RegisterInputParam(id);

                Param_Integer structuralFunction = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                };
                RegisterInputParam(structuralFunction);

                Param_Integer interiorExteriorStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_Position_Description,
                    Optional = true
                };
                RegisterInputParam(interiorExteriorStatus);

                Param_Integer renovationStatus = new Param_Integer
                {
                    Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                };
                RegisterInputParam(renovationStatus);

                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // --- Outputs ---
                RegisterOutputParam(new PersistentParameters.Settings.Wall
                {
                    Name = Resources.AC_Wall_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.AC_Wall_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.AC_Wall_Settings_Comp_OParam_Settings_Description
                });
            }

            /// <summary>
            /// Tags the wall as profile structure with WallType 0 and ProfileType 1; no other class
            /// here assigns ProfileType.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var wall = new Model.Settings.Wall
                {
                    StructureType = Base.AC_Elem_Structure.AC_Profile,
                    WallType = 0,
                    ProfileType = 1
                };

                // Unlike the other slot-0 inputs, this one is read directly into a
                // Types.ParametricProfile rather than through a Ref, and its Value goes to
                // ParametricProfile.
                Types.ParametricProfile parametricContour = null;
                if (dataAccess.GetData(0, ref parametricContour))
                {
                    wall.ParametricProfile = parametricContour.Value;
                }

                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    wall.Height = height.Value;
                }

                GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                {
                    wall.Thickness = thickness.Value;
                }

                // Layer sits at index 3 here, two lower than in BasicSlanted, because this class
                // has no second thickness or angles.
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    wall.Layer = layer.Value;
                }

                Ref<Model.Viewpoints.Story> homeStory = null;
                if (dataAccess.GetData(4, ref homeStory))
                {
                    wall.HomeStory = homeStory.Value;
                }

                GH_String idStr = null;
                if (dataAccess.GetData(5, ref idStr))
                {
                    wall.Id = idStr.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    wall.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer interiorExteriorStatus = null;
                if (dataAccess.GetData(7, ref interiorExteriorStatus))
                {
                    wall.PositionCategory = interiorExteriorStatus.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    wall.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings attributes = null;
                // Index 9 is the last input in this ten-input class.
                if (dataAccess.GetData(9, ref attributes))
                {
                    wall.PropertySettings = attributes.Value;
                }

                // The wall goes to output 0 whether or not any input had data.
                dataAccess.SetData(0, wall);
            }
        }

        #endregion Sub Classes
    }
}
