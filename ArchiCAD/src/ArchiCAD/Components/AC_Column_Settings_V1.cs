/*
 * Builds column settings objects for a Grasshopper definition in one of three shapes, rectangular,
 * circular or profile-based. Each shape is a private nested sub-component state with its own
 * inputs and its own SolveInstance. The outer component starts in the rectangular state, and a
 * context submenu calls SwitchToState to swap in another shape, with the active one ticked. Every
 * state reads its optional inputs by index and copies each one that is present onto a fresh
 * Model.Settings.Column, which it writes to its single output. Read and Write keep a version under
 * the key AC_ColumnSettingsComponent beside whatever the base class persists, and Read refuses a
 * stored major version other than 1.
 */
using ArchiCAD.Base;
using ArchiCAD.Model;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino;
using System;
using System.Drawing;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The Obsolete attribute makes the compiler warn wherever this type is referenced in code.
    /// Together with the hidden exposure below, it keeps the component out of new use while the
    /// class still compiles and constructs normally.
    /// </summary>
    [Obsolete]
    public sealed class AC_Column_Settings_V1 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Written by Write as the stored version. It is assigned once in the constructor to 1.0.0,
        /// so when Read loads a file saved by this class it finds major 1 and accepts it.
        /// </summary>
        private readonly GH_Version mVersion;
        protected override Bitmap Icon => ImageResources.Settings_Column_General;
        /// <summary>
        /// Grasshopper matches saved instances to this component type by this value, so changing it
        /// stops existing documents from finding the component. A new Guid is built on each access,
        /// but always from the same literal, so the value never varies.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{F17D0996-6876-43E4-90BE-0B652FD4724D}");
        /// <summary>
        /// Hidden keeps the component off the toolbar panels. Instances already placed in a
        /// document are still restored when that document loads.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// All display text comes from the resource table. defaultState names the nested
        /// Rectangular type, so Rectangular is the state handed to the base class as the starting
        /// one before any menu choice is made.
        /// </summary>
        public AC_Column_Settings_V1()
            : base(name: Resources.Resources.AC_Column_Settings_Comp_Name,
                nickname: Resources.Resources.AC_Column_Settings_Comp_NickName,
                description: Resources.Resources.AC_Column_Settings_Comp_Description,
                category: Resources.Resources.AC_ARCHICAD,
                subCategory: Resources.Resources.AC_Settings,
                defaultState: typeof(Rectangular))
        {
            // This is the only assignment of mVersion, and the field is readonly, so every Write
            // stores the same 1.0.0.
            this.mVersion = new GH_Version(1, 0, 0);
        }

        #region Event Handlers

        /// <summary>
        /// Each handler keeps the same structure label. The switch goes to the state type named
        /// here and leaves parameter recreation to the state manager's own rules.
        /// </summary>
        private void OnCircularColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Circular), Resources.Resources.AC_Column_Settings_Comp_Structure);
        }

        /// <summary>
        /// The profile state registers ten inputs, against twelve for circular and thirteen for
        /// rectangular, so this switch changes how many inputs the active state declares.
        /// </summary>
        private void OnProfileColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Profile), Resources.Resources.AC_Column_Settings_Comp_Structure);
        }

        /// <summary>
        /// Choosing the rectangle entry returns to the same state type the constructor passes as
        /// the default.
        /// </summary>
        private void OnRectangularColumnClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Rectangular), Resources.Resources.AC_Column_Settings_Comp_Structure);
        }

        #endregion

        /// <summary>
        /// Builds the right-click menu in a fixed order: the base class items first, then a
        /// separator, then a parent entry with no click handler that holds a submenu of the three
        /// shapes, then a closing separator.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            GH_DocumentObject.Menu_AppendSeparator(menu);

            // The null handler makes this entry only a container. Its DropDown receives the three
            // shape items appended below, so they appear one level down rather than in the main
            // menu.
            var item = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu, null);

            // The last argument is the checked flag. It is worked out from the state manager each
            // time the menu is built, so only the entry whose nested type matches ActiveState
            // shows a tick. For example, after the circular entry is chosen, ActiveState is
            // Circular, and this rectangle entry is built unchecked.
            GH_DocumentObject.Menu_AppendItem(item.DropDown,
                Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                OnRectangularColumnClicked,
                ImageResources.Settings_Column_ContextMenu_Rectangular,
                enabled: true,
                StateManager.ActiveState is Rectangular);

            GH_DocumentObject.Menu_AppendItem(item.DropDown,
                Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                OnCircularColumnClicked,
                ImageResources.Settings_Column_ContextMenu_Circular,
                enabled: true,
                StateManager.ActiveState is Circular);

            // Same checked test as the two entries above. The is check matches the private nested
            // Profile type, so each entry is tied to exactly one of the three states.
            GH_DocumentObject.Menu_AppendItem(item.DropDown,
                Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                OnProfileColumnClicked,
                ImageResources.Settings_Column_ContextMenu_Profile,
                enabled: true,
                StateManager.ActiveState is Profile);

            GH_DocumentObject.Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Accepts the stored data when the version entry is missing or has major 1. Otherwise it
        /// throws NotSupportedException, which is not caught here, so the call ends by exception.
        /// Minor and revision parts are not examined, so a stored 1.5.2 passes the same way 1.0.0
        /// does. Once the check passes, reading the rest is handed to the base class.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                var version = new GH_Version();

                // When TryGetVersion returns false the key is absent. The major check is then
                // skipped and base.Read still runs, so such a file is accepted without any version
                // test.
                if (reader.TryGetVersion("AC_ColumnSettingsComponent", ref version))
                {
                    if (version.major != 1)
                    {
                        throw new NotSupportedException();
                    }
                }
            }
            catch (NullReferenceException)
            {
                // Only a NullReferenceException raised inside the version check ends the read
                // here, returning false before base.Read is reached. Other exception types,
                // including the NotSupportedException above, propagate to the caller.
                return false;
            }

            return base.Read(reader);
        }

        /// <summary>
        /// Stores the version under the same key that Read looks up, then lets the base class write
        /// its own data to the same writer.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_ColumnSettingsComponent", this.mVersion);

            return base.Write(writer);
        }

        #region Columns

        /// <summary>
        /// Circular state. A single diameter input fills both plan dimensions and IsCircleBased is
        /// set. It has veneer, anchor and rotation inputs like the rectangular state but one
        /// dimension input fewer, so twelve inputs in all, at indices 0 to 11.
        /// </summary>
        private sealed class Circular : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Circular_Description;
            /// <summary>
            /// Fixed literal, distinct from the Guids of the profile and rectangular states.
            /// </summary>
            public override Guid Guid => new Guid("{2933BA6B-D71D-4E16-B2F8-24C927DA066B}");
            public override Bitmap Icon => ImageResources.AC_Column_Settings_Comp_Circular_Icon;
            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Circular_Name;
            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Circular_NickName;

            /// <summary>
            /// Registration order sets the input indices that SolveInstance reads, from 0 for the
            /// building material to 11 for the property settings. Inserting or reordering a
            /// parameter here therefore needs the matching index changes there. Every input is
            /// Optional, so the state can solve with nothing connected.
            /// </summary>
            public Circular(Guid parentGuid)
                : base(parentGuid)
            {
                this.RegisterInputParam(new BuildingMaterial()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam1_Description,
                    Optional = true
                });

                // Single dimension input for this shape. SolveInstance copies its value into both
                // Depth and Width.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam2_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam3_Description,
                    Optional = true
                });

                this.RegisterInputParam(new BuildingMaterial()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam4_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam5_Description,
                    Optional = true
                });

                // Flagged as an angle with degrees on when created. SolveInstance reads UseDegrees
                // again on every solve, because the degrees option on an angle parameter can be
                // toggled from the canvas after registration.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam6_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                });

                this.RegisterInputParam(new Layer()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_IParam7_Description,
                    Optional = true
                });

                // The five trailing inputs, ID through property settings, use shared
                // AC_Settings_Comp names with column-specific descriptions, and appear in the same
                // order in all three states.
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });

                // Last input, index 11. SolveInstance reads it into an AC_PropertySettings and
                // keeps only its Value.
                this.RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // The only output, at index 0. SolveInstance sets it exactly once per run with the
                // finished settings.
                this.RegisterOutputParam(new Column()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Circular_OParam1_Description
                });
            }

            /// <summary>
            /// Starts from a new settings object on every solve, so nothing carries over between
            /// solves. When GetData returns false for an input, for example an empty optional one,
            /// the matching property keeps the value the new object was given.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var settings = new Model.Settings.Column();

                // AC_Basic together with IsCircleBased true marks this circular shape. The
                // rectangular state uses AC_Basic with false, and the profile state uses
                // AC_Profile without setting IsCircleBased at all.
                settings.ColumnType = AC_Elem_Structure.AC_Basic;
                settings.IsCircleBased = true;

                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    settings.BuildingMaterial = buildingMaterial.Value;
                }

                Grasshopper.Kernel.Types.GH_Number diameter = null;
                // The one diameter value is copied to both Depth and Width, so an input of 0.4
                // gives a 0.4 by 0.4 footprint.
                if (dataAccess.GetData(1, ref diameter))
                {
                    settings.Depth = diameter.Value;
                    settings.Width = diameter.Value;
                }

                Grasshopper.Kernel.Types.GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                {
                    settings.VeneerThickness = thickness.Value;
                }

                Ref<Model.Attributes.BuildingMaterial> thicknessMaterial = null;
                // Veneer thickness and veneer material come from separate inputs 2 and 3, so
                // either one can be set without the other.
                if (dataAccess.GetData(3, ref thicknessMaterial))
                {
                    settings.VeneerMaterial = thicknessMaterial.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer anchorPoint = null;
                // The integer is passed to AnchorPoint unchanged, with no range check in this
                // file.
                if (dataAccess.GetData(4, ref anchorPoint))
                {
                    settings.AnchorPoint = anchorPoint.Value;
                }

                Grasshopper.Kernel.Types.GH_Number angle = null;
                if (dataAccess.GetData(5, ref angle))
                {
                    // Input 5 is cast to Param_Number to read its current UseDegrees flag. With
                    // degrees on, 90 becomes π/2, about 1.5708, and with it off the number is
                    // taken as radians unchanged. This index must stay equal to the angle input's
                    // registration position, or the cast fails or reads the flag of a different
                    // number input.
                    settings.RotationAngle = ((Param_Number)InputParams[5]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(6, ref layer))
                {
                    settings.Layer = layer.Value;
                }

                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(7, ref id))
                {
                    settings.Id = id.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
                // Structural function, position and renovation status are integers copied
                // unchanged. Their allowed values are not checked in this file.
                if (dataAccess.GetData(8, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer position = null;
                if (dataAccess.GetData(9, ref position))
                {
                    settings.PositionCategory = position.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(10, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                // Unlike most inputs, this one is read straight into an AC_PropertySettings rather
                // than into a Ref or GH_ wrapper. Only its Value is stored.
                if (dataAccess.GetData(11, ref propertySettings))
                {
                    settings.PropertySettings = propertySettings.Value;
                }

                // The output is set even when no input was supplied, giving a settings object that
                // carries only the shape fields set at the top.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// Profile state, for columns built from a parametric profile, with ColumnType AC_Profile.
        /// It has no building material, veneer or anchor inputs, which leaves ten inputs at indices
        /// 0 to 9.
        /// </summary>
        private sealed class Profile : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Profile_Description;
            public override Guid Guid => new Guid("{5CD25B39-473C-4E83-9611-FC7147FC39C4}");
            public override Bitmap Icon => ImageResources.AC_Column_Settings_Comp_Profile_Icon;
            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Profile_Name;
            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Profile_NickName;

            /// <summary>
            /// Order fixes the indices: 0 is the profile, 1 and 2 are plain numbers, 3 is the
            /// angle, 4 is the layer, and the shared trailing five sit at 5 to 9.
            /// </summary>
            public Profile(Guid parentGuid)
                : base(parentGuid)
            {
                this.RegisterInputParam(new PersistentParameters.ParametricProfile()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam1_Description,
                    Optional = true
                });

                // These two plain numbers become Depth and then Width in SolveInstance.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam2_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam3_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam4_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                });

                this.RegisterInputParam(new Layer()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_IParam5_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });

                this.RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                this.RegisterOutputParam(new Column()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Profile_OParam1_Description
                });
            }

            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var settings = new Model.Settings.Column();

                // IsCircleBased is not assigned in this state, so it keeps the value a new Column
                // has.
                settings.ColumnType = AC_Elem_Structure.AC_Profile;

                ParametricProfile profile = null;
                // The profile is received as a ParametricProfile, and only its Value is stored on
                // the settings.
                if (dataAccess.GetData(0, ref profile))
                {
                    settings.ParametricProfile = profile.Value;
                }

                // Input 1 sets Depth and input 2 sets Width. The local names diameter and
                // thickness do not change which property each one feeds, so a value of 0.3 on
                // input 2 becomes Width 0.3.
                Grasshopper.Kernel.Types.GH_Number diameter = null;
                if (dataAccess.GetData(1, ref diameter))
                {
                    settings.Depth = diameter.Value;
                }

                Grasshopper.Kernel.Types.GH_Number thickness = null;
                if (dataAccess.GetData(2, ref thickness))
                {
                    settings.Width = thickness.Value;
                }

                Grasshopper.Kernel.Types.GH_Number angle = null;
                if (dataAccess.GetData(3, ref angle))
                {
                    // The angle here is input 3, one of the index values that differ between the
                    // states. The degree check works as in the circular state, so 180 with degrees
                    // on becomes about 3.1416.
                    settings.RotationAngle = ((Param_Number)InputParams[3]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                {
                    settings.Layer = layer.Value;
                }

                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    settings.Id = id.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                {
                    settings.PositionCategory = position.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(9, ref propertySettings))
                {
                    settings.PropertySettings = propertySettings.Value;
                }

                // Single output, set with whatever subset of properties the connected inputs
                // supplied.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// Rectangular state, the default. It takes two separate plan dimensions plus veneer,
        /// anchor and rotation, thirteen inputs at indices 0 to 12.
        /// </summary>
        private sealed class Rectangular : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Description;
            public override Guid Guid => new Guid("{3626D151-A8DC-4C85-A357-AC0109E66185}");
            public override Bitmap Icon => ImageResources.AC_Column_Settings_Comp_Rectangular_Icon;
            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Name;
            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Rectangular_NickName;

            /// <summary>
            /// The two number inputs right after the material are the plan sizes. Every index after
            /// them sits one higher than in the circular state, for example the angle is at 6
            /// instead of 5.
            /// </summary>
            public Rectangular(Guid parentGuid)
                : base(parentGuid)
            {
                this.RegisterInputParam(new BuildingMaterial()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam1_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam2_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam3_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam4_Description,
                    Optional = true
                });

                this.RegisterInputParam(new BuildingMaterial()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam5_Description,
                    Optional = true
                });

                // The anchor point is an integer input passed to AnchorPoint unchanged, with no
                // range enforced in this file.
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam6_Description,
                    Optional = true
                });

                // Angle input at index 6. SolveInstance converts it according to UseDegrees, as in
                // the other states.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam7_Description,
                    AngleParameter = true,
                    UseDegrees = true,
                    Optional = true
                });

                this.RegisterInputParam(new Layer()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_IParam8_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_ID_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Position_Description,
                    Optional = true
                });

                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });

                this.RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                this.RegisterOutputParam(new Column()
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_Rectangular_OParam1_Description
                });
            }

            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                var settings = new Model.Settings.Column();
                // AC_Basic with IsCircleBased false is what separates this state from the circular
                // one, which uses the same column type.
                settings.ColumnType = AC_Elem_Structure.AC_Basic;
                settings.IsCircleBased = false;

                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    settings.BuildingMaterial = buildingMaterial.Value;
                }

                Grasshopper.Kernel.Types.GH_Number width = null;
                // Input 1 is stored as Depth and input 2 as Width, the same pairing the profile
                // state uses. With 0.6 and 0.3 connected, the settings hold Depth 0.6 and Width
                // 0.3.
                if (dataAccess.GetData(1, ref width))
                {
                    settings.Depth = width.Value;
                }

                Grasshopper.Kernel.Types.GH_Number height = null;
                if (dataAccess.GetData(2, ref height))
                {
                    settings.Width = height.Value;
                }

                Grasshopper.Kernel.Types.GH_Number thickness = null;
                // Veneer thickness and veneer material come from inputs 3 and 4 independently, so
                // supplying one without the other leaves the other property untouched.
                if (dataAccess.GetData(3, ref thickness))
                {
                    settings.VeneerThickness = thickness.Value;
                }

                Ref<Model.Attributes.BuildingMaterial> thicknessMaterial = null;
                if (dataAccess.GetData(4, ref thicknessMaterial))
                {
                    settings.VeneerMaterial = thicknessMaterial.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer anchorPoint = null;
                if (dataAccess.GetData(5, ref anchorPoint))
                {
                    settings.AnchorPoint = anchorPoint.Value;
                }

                Grasshopper.Kernel.Types.GH_Number angle = null;
                if (dataAccess.GetData(6, ref angle))
                {
                    // Same conversion as in the other states, at this state's angle index 6. A
                    // value of 45 with degrees on becomes about 0.7854 radians.
                    settings.RotationAngle = ((Param_Number)InputParams[6]).UseDegrees ? RhinoMath.ToRadians(angle.Value) : angle.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(7, ref layer))
                {
                    settings.Layer = layer.Value;
                }

                Grasshopper.Kernel.Types.GH_String id = null;
                if (dataAccess.GetData(8, ref id))
                {
                    settings.Id = id.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer structuralFunction = null;
                if (dataAccess.GetData(9, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer position = null;
                if (dataAccess.GetData(10, ref position))
                {
                    settings.PositionCategory = position.Value;
                }

                Grasshopper.Kernel.Types.GH_Integer renovationStatus = null;
                if (dataAccess.GetData(11, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                // Last input, index 12. It is read as an AC_PropertySettings and only its Value is
                // kept.
                if (dataAccess.GetData(12, ref propertySettings))
                {
                    settings.PropertySettings = propertySettings.Value;
                }

                // The single output is set with the assembled settings even when every optional
                // input is empty.
                dataAccess.SetData(0, settings);
            }
        }

        #endregion
    }
}
