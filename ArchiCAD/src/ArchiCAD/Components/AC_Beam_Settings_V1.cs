/*
 * A hidden, obsolete Grasshopper component that turns optional inputs into a beam settings value,
 * in one of two modes: a rectangular (basic) beam or a profile beam. The Rectangular subcomponent
 * type is passed to the base constructor, and the context menu calls SwitchToState to swap between
 * the two nested subcomponents; the menu reads StateManager.ActiveState to tick the current one.
 * Each subcomponent registers its own ordered inputs and one Beam output. Its SolveInstance
 * creates a new Model.Settings.Beam, copies in only the inputs that carry data, and writes the
 * result to output 0. Write stores a version entry under "AC_BeamSettingsComponent" before the
 * base data, and Read checks that entry's major number before restoring the base data.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    using GH_Document = Grasshopper.Kernel.GH_Document;
    using GH_Exposure = Grasshopper.Kernel.GH_Exposure;
    using GH_IReader = GH_IO.Serialization.GH_IReader;
    using GH_IWriter = GH_IO.Serialization.GH_IWriter;
    using GH_State = GH_IO.Types.GH_State;
    using GH_Version = GH_IO.Types.GH_Version;
    using ToolStripDropDown = System.Windows.Forms.ToolStripDropDown;
    using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// Represents a GH Component that describes a beam's settings, such as beam type (rectangular or profile), geometric dimensions and optionally the name, material, structural function and property values of the beam.
    /// </summary>
    [Obsolete]
    public sealed class AC_Beam_Settings_V1 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Version stamped into saved files by Write and checked by Read. It is set once in the
        /// constructor and never changed.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                // Toolbar and canvas icon for the parent component; each subcomponent supplies its
                // own icon as well.
                return ImageResources.Settings_Beam_General;
            }
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved component instances to their class by this GUID, so
            // changing it would stop existing definitions from loading this component.
            get { return new Guid("{2533A56F-503B-4191-BC4C-A8AB2D3F95DA}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while documents that already
            // contain it still load and run.
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public AC_Beam_Settings_V1()
          : base(
                Resources.AC_Beam_Settings_Comp_Name,
                Resources.AC_Beam_Settings_Comp_NickName,
                Resources.AC_Beam_Settings_Comp_Description,
                Resources.AC_ARCHICAD,
                Resources.AC_Settings,
                typeof(Rectangular))
        {
            // Major version 1 is the only value Read accepts; any other major number found in a
            // file makes Read throw.
            mVersion = new GH_Version(1, 0, 0);
        }

        #region Context menu handlers

        private void OnProfileBeamClicked(object sender, EventArgs args)
        {
            // Switches the active subcomponent to Profile, which replaces the inputs with the
            // profile set (11 inputs, including rotation). The resource string and the false flag
            // are passed unchanged to the base SwitchToState.
            SwitchToState(typeof(Profile), Resources.AC_Beam_Settings_Comp_Structure, false);
        }

        private void OnRectangularBeamClicked(object sender, EventArgs args)
        {
            // Switches back to the Rectangular subcomponent, whose inputs have a building material
            // instead of a profile and no rotation.
            SwitchToState(typeof(Rectangular), Resources.AC_Beam_Settings_Comp_Structure, false);
        }

        #endregion

        #region IGH_Component Members

        /// <summary>
        /// Builds the right-click menu: the base items first, then a submenu holding one entry per
        /// beam type between two separators.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            ToolStripMenuItem structure = Menu_AppendItem(menu, Resources.AC_Beam_Settings_Comp_ContextMenu);
            // The fourth argument enables the item, and the last argument ticks it only when the
            // active state is Rectangular, so exactly one of the two entries appears checked.
            Menu_AppendItem(structure.DropDown, Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, OnRectangularBeamClicked, ImageResources.Settings_Beam_ContextMenu_Rectangular, true, StateManager.ActiveState is Rectangular);
            Menu_AppendItem(structure.DropDown, Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, OnProfileBeamClicked, ImageResources.Settings_Beam_ContextMenu_Profile, true, StateManager.ActiveState is Profile);
            Menu_AppendSeparator(menu);
        }

        public override bool Read(GH_IReader reader)
        {
            try
            {
                // A major version other than 1 throws NotSupportedException, which this catch does
                // not handle; a NullReferenceException while reading the version (missing entry) is
                // tolerated.
                if (reader.GetVersion("AC_BeamSettingsComponent").major != 1) throw new NotSupportedException();
            }
            catch (NullReferenceException)
            {
                // The base data is still read, so inputs and state are restored from this chunk.
                return base.Read(reader);
            }

            // When the version check passes, restoring falls through to the base deserialization,
            // and its result becomes the result of Read.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version goes into the same writer chunk as the base data, which is where Read
            // looks for it.
            writer.SetVersion("AC_BeamSettingsComponent", this.mVersion);
            return base.Write(writer);
        }
        #endregion

        #region Subcomponents

        /// <summary>
        /// Implements GH Comp for AC Profile-type beam creation.
        /// </summary>
        private sealed class Profile : AC_SubComponent
        {
            #region IGH_Component Members

            /// <summary>
            /// Metadata of the Profile subcomponent, taken from resources and icons. These members
            /// return fixed values and hold no state.
            /// </summary>
            public override string Description { get { return Resources.AC_Beam_Settings_Comp_Profile_Description; } }
            public override Guid Guid { get { return new Guid("{E8E08C69-3A40-444C-9FFC-8988C1E74322}"); } }
            public override System.Drawing.Bitmap Icon { get { return ImageResources.Settings_Beam_Profile; } }
            public override string Name { get { return Resources.AC_Beam_Settings_Comp_Profile_Name; } }
            public override string NickName { get { return Resources.AC_Beam_Settings_Comp_Profile_NickName; } }
            #endregion
            /// <summary>
            /// Public constructor.
            /// </summary>
            /// <param name="parentGuid">The GUID of the parent component.</param>
            public Profile(Guid parentGuid) : base(parentGuid)
            {
                // Registration order fixes the input indices that SolveInstance reads: 0 profile,
                // 1 height, 2 width, 3 axis offset, 4 rotation, 5 layer, 6 ID, 7 structural
                // function, 8 position, 9 renovation status, 10 property settings. Reordering,
                // inserting or removing an input means the GetData indices below must change with
                // it.
                RegisterInputParam(new PersistentParameters.Attributes.Profile
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam1_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam1_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam1_Description,
                        Optional = true
                    }
                );

                // Height, width and axis offset are plain numbers copied into the settings as
                // given; no range or sign check is applied here.
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam2_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam2_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam2_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam3_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam3_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam3_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam4_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam4_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam4_Description,
                        Optional = true
                    }
                );
                // The rotation input is an angle parameter that starts in degrees. SolveInstance
                // checks UseDegrees again at solve time, so the conversion follows whatever unit
                // the parameter is set to.
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam5_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam5_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam5_Description,
                        AngleParameter = true,
                        UseDegrees = true,
                        Optional = true
                    }
                );
                // Every input is optional, so the component can run with no inputs connected.
                // Unset fields then keep the defaults of Model.Settings.Beam.
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_IParam6_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_IParam6_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_IParam6_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_String
                    {
                        Name = Resources.AC_Settings_Comp_ID_Name,
                        NickName = Resources.AC_Settings_Comp_ID_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_ID_Description,
                        Optional = true
                    }
                );
                // Structural function, position and renovation status are integer codes copied as
                // they are into the settings, without validation.
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                        NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_StructuralFunction_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_Position_Name,
                        NickName = Resources.AC_Settings_Comp_Position_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Position_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                        NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_RenovationStatus_Description,
                        Optional = true
                    }
                );

                // The property settings input comes last in both subcomponents, at index 10 here
                // and at index 9 in Rectangular.
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                    {
                        Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                        NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                        Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                        Optional = true
                    }
                );

                // Sole output at index 0; SolveInstance writes the finished settings object here.
                RegisterOutputParam(new PersistentParameters.Settings.Beam
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Profile_OParam1_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Profile_OParam1_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Profile_OParam1_Description
                    }
                );
            }

            /// <summary>
            /// This is the method that actually does the work.
            /// </summary>
            /// <param name="dataAccess">Value data.</param>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A fresh settings object is built on every solve, so values from an earlier
                // iteration never carry over.
                Model.Settings.Beam settings = new Model.Settings.Beam();
                // The beam type is fixed by the subcomponent rather than taken from an input, so
                // this object is always a profile beam.
                settings.BeamType = AC_Elem_Structure.AC_Profile;
                Ref<Model.Attributes.Profile> refProfile = null;
                // GetData returns false when the input has no data, and the matching field is then
                // left untouched. The same pattern repeats for every input below.
                if (dataAccess.GetData(0, ref refProfile))
                {
                    // The profile is not stored directly; its Get value is wrapped in a new
                    // ParametricProfile, unlike the layer and material inputs, which are assigned
                    // as they are.
                    settings.ParametricProfile = new Model.Attributes.ParametricProfile(refProfile.Value.Get);
                }
                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    settings.Height = height.Value;
                }
                GH_Number width = null;
                if (dataAccess.GetData(2, ref width))
                {
                    settings.Width = width.Value;
                }
                GH_Number axisOffset = null;
                if (dataAccess.GetData(3, ref axisOffset))
                {
                    settings.AxisOffset = axisOffset.Value;
                }
                GH_Number rotation = null;
                if (dataAccess.GetData(4, ref rotation))
                {
                    // With UseDegrees set, 90 becomes π/2 ≈ 1.5708 through RhinoMath.ToRadians.
                    // Otherwise the number is taken to be in radians already, so 90 would be
                    // stored as 90 radians.
                    var angle = ((Param_Number)InputParams[4]).UseDegrees ? Rhino.RhinoMath.ToRadians(rotation.Value) : rotation.Value;
                    settings.ProfileRotation = angle;
                }
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(5, ref layer))
                {
                    // The layer is assigned from the Ref wrapper's Value, with no further
                    // conversion.
                    settings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(6, ref id))
                {
                    // The ID string is copied verbatim, empty strings included.
                    settings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(7, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer position = null;
                if (dataAccess.GetData(8, ref position))
                {
                    settings.PositionCategory = position.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(9, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(10, ref propertySettings))
                {
                    // The Value of the property settings goojbect is stored, not the wrapper
                    // itself.
                    settings.PropertySettings = propertySettings.Value;
                }

                // Output is set on every solve, even when no input carried data, so a default
                // profile beam still flows downstream.
                dataAccess.SetData(0, settings);
            }
        }
        /// <summary>
        /// Implements GH Comp for AC Basic (Rectangular) type beam creation.
        /// </summary>
        private sealed class Rectangular : AC_SubComponent
        {
            #region IGH_Component Members
            /// <summary>
            /// Metadata of the Rectangular subcomponent. Its GUID differs from the one used by
            /// Profile.
            /// </summary>
            public override string Description { get { return Resources.AC_Beam_Settings_Comp_Rectangular_Description; } }
            public override Guid Guid { get { return new Guid("{8FF15492-3896-43DE-8A80-50854F52D92C}"); } }
            public override System.Drawing.Bitmap Icon { get { return ImageResources.AC_Beam_Settings_Comp_Rectangular_Icon; } }
            public override string Name { get { return Resources.AC_Beam_Settings_Comp_Rectangular_Name; } }
            public override string NickName { get { return Resources.AC_Beam_Settings_Comp_Rectangular_NickName; } }
            #endregion
            /// <summary>
            /// Public constructor.
            /// </summary>
            /// <param name="parentGuid">The GUID of the parent component.</param>
            public Rectangular(Guid parentGuid) : base(parentGuid)
            {
                // Input indices: 0 building material, 1 height, 2 width, 3 axis offset, 4 layer, 5
                // ID, 6 structural function, 7 position, 8 renovation status, 9 property settings.
                // With no rotation input, every index from the layer onward is one lower than in
                // Profile, so shared code must not assume the same indices in both.
                RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_IParam1_Description,
                        Optional = true
                    }
                );

                // The dimension inputs are plain numbers without angle or unit settings, copied
                // into the settings as given.
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_IParam2_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_IParam3_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Number
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_IParam4_Description,
                        Optional = true
                    }
                );
                // The layer input uses the same parameter type as in Profile but a different
                // resource set for its labels.
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_IParam5_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_IParam5_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_IParam5_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_String
                    {
                        Name = Resources.AC_Settings_Comp_ID_Name,
                        NickName = Resources.AC_Settings_Comp_ID_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_ID_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                        NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_StructuralFunction_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_Position_Name,
                        NickName = Resources.AC_Settings_Comp_Position_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Position_Description,
                        Optional = true
                    }
                );
                RegisterInputParam(new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                        NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_RenovationStatus_Description,
                        Optional = true
                    }
                );

                RegisterInputParam(new PersistentParams.AC_Property_Settings
                    {
                        Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                        NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                        Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                        Optional = true
                    }
                );

                // Sole output, with the same Beam parameter type as the Profile output, so
                // downstream consumers receive one settings type whichever mode is active.
                RegisterOutputParam(new PersistentParameters.Settings.Beam
                    {
                        Name = Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_Name,
                        NickName = Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_NickName,
                        Description = Resources.AC_Beam_Settings_Comp_Rectangular_OParam1_Description
                    }
                );
            }

            /// <summary>
            /// This is the method that actually does the work.
            /// </summary>
            /// <param name="dataAccess">Value data.</param>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // Starts from a new settings object for each solve, the same way Profile does.
                Model.Settings.Beam settings = new Model.Settings.Beam();
                // The basic structure type marks this object as a rectangular beam, regardless of
                // the inputs.
                settings.BeamType = AC_Elem_Structure.AC_Basic;
                Ref<Model.Attributes.BuildingMaterial> refMaterial = null;
                if (dataAccess.GetData(0, ref refMaterial))
                {
                    // Unlike the profile input, the building material is stored directly from the
                    // Ref wrapper without being wrapped in a new object.
                    settings.BuildingMaterial = refMaterial.Value;
                }
                GH_Number height = null;
                if (dataAccess.GetData(1, ref height))
                {
                    settings.Height = height.Value;
                }
                GH_Number width = null;
                if (dataAccess.GetData(2, ref width))
                {
                    settings.Width = width.Value;
                }
                GH_Number axisOffset = null;
                if (dataAccess.GetData(3, ref axisOffset))
                {
                    settings.AxisOffset = axisOffset.Value;
                }
                Ref<Model.Attributes.Layer> layer = null;
                // Index 4 is the layer here, whereas the same index holds the rotation in Profile.
                if (dataAccess.GetData(4, ref layer))
                {
                    settings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    settings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                // Integer codes start at index 6 here, one lower than in Profile.
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    settings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                {
                    settings.PositionCategory = position.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    settings.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                // Property settings sit at index 9, the last input of this subcomponent.
                if (dataAccess.GetData(9, ref propertySettings))
                {
                    settings.PropertySettings = propertySettings.Value;
                }

                // The settings are always written to output 0, with defaults for any field whose
                // input was empty.
                dataAccess.SetData(0, settings);
            }
        }
        #endregion
    }
}
