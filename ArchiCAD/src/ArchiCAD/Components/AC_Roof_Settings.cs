/*
 * Builds ArchiCAD roof settings objects from Grasshopper inputs in one of two interchangeable
 * states, Basic and Composite, each a nested sub-component with its own inputs and one roof
 * output. The outer component passes typeof(Composite) to its base constructor and offers a
 * context-menu group whose two items call the base class's SwitchToState and check the active
 * state. On each solve, the active state creates a new Roof with a fixed RoofType, copies only the
 * inputs that supplied data, converts the edge angle to radians when its input uses degrees, and
 * sets the roof on output 0. Read and Write bracket base serialization with a version tag under
 * one key.
 */
using System;
using System.Windows.Forms;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    using Attributes = ArchiCAD.PersistentParameters.Attributes;
    using ImageResources = ArchiCAD.Resources.ImageResources;
    using Resources = ArchiCAD.Resources.Resources;

    /// <summary>
    /// <see cref="AC_Roof_Settings"/> deals with the collection of settings for planar and freeform roofs.
    /// </summary>
    public sealed class AC_Roof_Settings : AC_StructuralSettingsComponent
    {
        //--------------------------------------------------------------------------------------------------------------

        #region Private Fields

        /// <summary>
        /// <see cref="mVersion"/> represents the version of the <see cref="AC_Roof_Settings"/>.
        /// </summary>
        private readonly GH_Version mVersion;

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #region Constructor

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public AC_Roof_Settings()
            : base(Resources.AC_Roof_Settings_Comp_Name,
                Resources.AC_Roof_Settings_Comp_NickName,
                Resources.AC_Roof_Settings_Comp_Description,
                Resources.AC_ARCHICAD,
                Resources.AC_Settings,
                typeof(Composite))
        {
            // Write stores this version, 2.0.0, under the key AC_PlaneRoofSettingsComponent; the
            // field is readonly and set only here, so every instance writes the same tag.
            mVersion = new GH_Version(2, 0, 0);
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #region ContextMenu

        /// <summary>
        /// <see cref="OnBasicPlaneRoofClicked"/> that is called by event handler delegates of the
        /// <see cref="GH_DocumentObject.Menu_AppendItem(ToolStrip,string,EventHandler,Image,bool,bool)"/> to change the
        /// state of this <see cref="IGH_Component"/>.
        /// </summary>
        /// <param name="sender"> Represents the object that raised the event. </param>
        /// <param name="args"> An argument that contains the event data. </param>
        private void OnBasicPlaneRoofClicked(object sender, EventArgs args)
        {
            // Runs when the Basic menu item is clicked; it passes the Basic state type, the roof
            // structure resource string and false to the base class's SwitchToState, which
            // performs the switch itself.
            SwitchToState(typeof(Basic), Resources.AC_Roof_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// <see cref="OnCompositePlaneRoofClicked"/> that is called by event handler delegates of the
        /// <see cref="GH_DocumentObject.Menu_AppendItem(ToolStrip,string,EventHandler,Image,bool,bool)"/> to change the
        /// state of this <see cref="IGH_Component"/>.
        /// </summary>
        /// <param name="sender"> Represents the object that raised the event. </param>
        /// <param name="args"> An argument that contains the event data. </param>
        private void OnCompositePlaneRoofClicked(object sender, EventArgs args)
        {
            // Runs when the Composite menu item is clicked; it follows the Basic handler exactly,
            // with the Composite state type in place of Basic.
            SwitchToState(typeof(Composite), Resources.AC_Roof_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // The base items are appended first, so the roof structure group appears below them,
            // framed by a separator on each side.
            base.AppendAdditionalComponentMenuItems(menu);

            // Append separator
            Menu_AppendSeparator(menu);

            // Append actual menu items
            var structure = Menu_AppendItem(menu, Resources.AC_Roof_Settings_Comp_ContextMenu);
            // The fifth argument keeps the item enabled and the sixth checks it only while the
            // active state is Basic, so the check mark follows the current state each time this
            // menu is built.
            Menu_AppendItem(
                structure.DropDown,
                Resources.AC_Roof_Settings_Comp_ContextMenu_Basic,
                OnBasicPlaneRoofClicked,
                ImageResources.Settings_Roof_ContextMenu_Basic,
                true,
                StateManager.ActiveState is Basic);
            // The two checks test different sealed nested types, so at most one of the two items
            // is checked at a time.
            Menu_AppendItem(
                structure.DropDown,
                Resources.AC_Roof_Settings_Comp_ContextMenu_Composite,
                OnCompositePlaneRoofClicked,
                ImageResources.Settings_Roof_ContextMenu_Composite,
                true,
                StateManager.ActiveState is Composite);

            // Append separator
            Menu_AppendSeparator(menu);
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #region Methods of IGH_DocumentObject

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override Guid ComponentGuid => new Guid("{E53B8EED-03CA-4D2D-89C7-7999AED8D159}");

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #region Methods of IGH_Component

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Roof_General;

        //--------------------------------------------------------------------------------------------------------------

        #region Events

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // The version under the key that Write uses is looked up, but the returned value is
            // not kept; a NullReferenceException from this lookup is caught and ignored so loading
            // still reaches base.Read.
            try
            {
                reader.GetVersion("AC_PlaneRoofSettingsComponent");
            }
            catch (NullReferenceException)
            {

            }

            // The base class restores the rest of the component, and this runs whether or not the
            // version lookup threw.
            return base.Read(reader);
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The key must match the one Read looks up; the version is written before base.Write
            // adds the rest of the component's data.
            writer.SetVersion("AC_PlaneRoofSettingsComponent", mVersion);
            return base.Write(writer);
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------

        #region Nested Types

        /// <summary>
        /// <see cref="Basic"/> that represents the state of the <see cref="AC_Roof_Settings"/> whose structure is
        /// <see cref="T:ArchiCAD.Base.AC_Elem_Structure.AC_Basic"/>.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            /// <inheritdoc />
            public Basic(Guid parentGuid)
                : base(parentGuid)
            {
                // Registration order fixes the input indices that SolveInstance reads: 0 building
                // material, 1 thickness, 2 edge angle, 3 layer, 4 story, 5 ID, 6 structural
                // function, 7 position, 8 renovation status, 9 property settings. Inserting or
                // reordering a parameter here without changing those indices would feed values
                // into the wrong roof properties. Every input is optional, so a roof is produced
                // even with none connected.
                RegisterInputParam(
                    new Attributes.BuildingMaterial
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Basic_IParam1_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Basic_IParam1_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Basic_IParam1_Description,
                        Optional = true
                    });
                // Only the Basic state has this number input; SolveInstance reads it as index 1
                // and stores it in roof.Thickness with no unit conversion.
                RegisterInputParam(
                    new Param_Number
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Basic_IParam2_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Basic_IParam2_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Basic_IParam2_Description,
                        Optional = true
                    });
                // AngleParameter with UseDegrees set makes this input start in degrees;
                // SolveInstance checks UseDegrees again at solve time, so the conversion follows
                // whatever the parameter is set to then.
                RegisterInputParam(
                    new Param_Number
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Basic_IParam3_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Basic_IParam3_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Basic_IParam3_Description,
                        AngleParameter = true,
                        UseDegrees = true,
                        Optional = true
                    });
                RegisterInputParam(
                    new Attributes.Layer
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Basic_IParam4_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Basic_IParam4_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Basic_IParam4_Description,
                        Optional = true
                    });
                // The story input takes its name and nickname from the shared element settings
                // resources, with a roof-specific description.
                RegisterInputParam(
                    new ArchiCAD.PersistentParameters.Story
                    {
                        Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                        NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                        Description = Resources.AC_Elem_Settings_Comp_StoryItem_Roof_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_String
                    {
                        Name = Resources.AC_Settings_Comp_ID_Name,
                        NickName = Resources.AC_Settings_Comp_ID_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_ID_Description,
                        Optional = true
                    });
                // Structural function, position and renovation status are plain integers that
                // SolveInstance copies unchanged; no range check is made on them here.
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                        NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_StructuralFunction_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_Position_Name,
                        NickName = Resources.AC_Settings_Comp_Position_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Position_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                        NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_RenovationStatus_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new PersistentParams.AC_Property_Settings
                    {
                        Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                        NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                        Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                        Optional = true
                    });

                // This single output, index 0, carries the roof that SolveInstance builds.
                RegisterOutputParam(
                    new ArchiCAD.PersistentParameters.Settings.Roof
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Basic_OParam1_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Basic_OParam1_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Basic_OParam1_Description
                    });
            }

            /// <inheritdoc />
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // A new Roof is created on each solve, so no value carries over from an earlier
                // iteration; its RoofType is fixed to AC_Basic regardless of the inputs.
                var roof = new ArchiCAD.Model.Settings.Roof
                {
                    RoofType = AC_Elem_Structure.AC_Basic
                };

                // Every input follows the same pattern: GetData returns false when the input has
                // no item for this iteration, and the matching property then keeps the value a new
                // Roof starts with. The wrapped Value is assigned only on success.
                Ref<BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    roof.BuildingMaterial = buildingMaterial.Value;
                }

                GH_Number thickness = null;
                if (dataAccess.GetData(1, ref thickness))
                {
                    roof.Thickness = thickness.Value;
                }

                GH_Number angle = null;
                if (dataAccess.GetData(2, ref angle))
                {
                    // The degree flag is read from the registered parameter, cast to Param_Number
                    // because index 2 was registered as one. For example, 30 with UseDegrees set
                    // becomes RhinoMath.ToRadians(30), about 0.5236; with UseDegrees off the
                    // number is taken as radians unchanged.
                    var value = ((Param_Number)InputParams[2]).UseDegrees
                                    ? RhinoMath.ToRadians(angle.Value)
                                    : angle.Value;
                    roof.EdgeAngle = value;
                }

                Ref<Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    roof.Layer = layer.Value;
                }

                Ref<Story> story = null;
                if (dataAccess.GetData(4, ref story))
                {
                    roof.HomeStory = story.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    roof.Id = id.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    roof.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                {
                    roof.PositionCategory = position.Value;
                }

                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    roof.RenovationStatus = renovationStatus.Value;
                }

                // Property settings arrive at index 9, the last input here; in the Composite state
                // the same parameter sits at index 8.
                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(9, ref propertySettings))
                {
                    roof.PropertySettings = propertySettings.Value;
                }

                // The roof is set on output 0 even when no input supplied data, in which case it
                // carries only RoofType and the values a new Roof starts with.
                dataAccess.SetData(0, roof);
            }

            /// <inheritdoc />
            public override string Description => Resources.AC_Roof_Settings_Comp_Basic_Description;

            /// <inheritdoc />
            public override Guid Guid => new Guid("{B8FB7A41-1FCD-4D7A-ABD3-A5BCA33A3A1A}");

            /// <inheritdoc />
            public override System.Drawing.Bitmap Icon => ImageResources.Settings_Roof_Basic;

            /// <inheritdoc />
            public override string Name => Resources.AC_Roof_Settings_Comp_Basic_Name;

            /// <inheritdoc />
            public override string NickName => Resources.AC_Roof_Settings_Comp_Basic_NickName;
        }

        /// <summary>
        /// <see cref="Composite"/> that represents the state of the <see cref="AC_Roof_Settings"/> whose structure
        /// is <see cref="T:ArchiCAD.Base.AC_Elem_Structure.AC_Composite"/>.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            /// <inheritdoc />
            public Composite(Guid parentGuid)
                : base(parentGuid)
            {
                // Composite inputs are the Basic list without thickness and with a composite
                // attribute in place of the building material, so after index 0 each input sits
                // one index lower than in Basic: 0 composite, 1 edge angle, 2 layer, 3 story, 4
                // ID, 5 structural function, 6 position, 7 renovation status, 8 property settings.
                // SolveInstance depends on this order.
                RegisterInputParam(
                    new Attributes.Composite
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Composite_IParam1_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Composite_IParam1_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Composite_IParam1_Description,
                        Optional = true
                    });
                // Like the Basic angle input, this one starts in degrees and is converted at solve
                // time according to its current UseDegrees setting.
                RegisterInputParam(
                    new Param_Number
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Composite_IParam2_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Composite_IParam2_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Composite_IParam2_Description,
                        AngleParameter = true,
                        UseDegrees = true,
                        Optional = true
                    });
                RegisterInputParam(
                    new Attributes.Layer
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Composite_IParam3_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Composite_IParam3_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Composite_IParam3_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new ArchiCAD.PersistentParameters.Story
                    {
                        Name = Resources.AC_Elem_Settings_Comp_StoryItem_Name,
                        NickName = Resources.AC_Elem_Settings_Comp_StoryItem_NickName,
                        Description = Resources.AC_Elem_Settings_Comp_StoryItem_Roof_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_String
                    {
                        Name = Resources.AC_Settings_Comp_ID_Name,
                        NickName = Resources.AC_Settings_Comp_ID_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_ID_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_StructuralFunction_Name,
                        NickName = Resources.AC_Settings_Comp_StructuralFunction_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_StructuralFunction_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_Position_Name,
                        NickName = Resources.AC_Settings_Comp_Position_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Position_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new Param_Integer
                    {
                        Name = Resources.AC_Settings_Comp_RenovationStatus_Name,
                        NickName = Resources.AC_Settings_Comp_RenovationStatus_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_RenovationStatus_Description,
                        Optional = true
                    });
                RegisterInputParam(
                    new PersistentParams.AC_Property_Settings
                    {
                        Name = Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                        NickName = Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                        Description = Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                        Optional = true
                    });
                // The output uses the same roof parameter type as the Basic state, so downstream
                // components receive the same kind of value from either state.
                RegisterOutputParam(
                    new ArchiCAD.PersistentParameters.Settings.Roof
                    {
                        Name = Resources.AC_Roof_Settings_Comp_Composite_OParam1_Name,
                        NickName = Resources.AC_Roof_Settings_Comp_Composite_OParam1_NickName,
                        Description = Resources.AC_Roof_Settings_Comp_Composite_OParam1_Description
                    });
            }

            /// <inheritdoc />
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // RoofType is fixed to AC_Composite; Thickness and BuildingMaterial are never set
                // in this state, so they keep the values a new Roof starts with.
                var roof = new ArchiCAD.Model.Settings.Roof
                {
                    RoofType = AC_Elem_Structure.AC_Composite
                };

                // The attribute type's full namespace is written out because, inside the nested
                // Composite class, the bare name Composite resolves to that class itself.
                Ref<ArchiCAD.Model.Attributes.Composite> composite = null;
                if (dataAccess.GetData(0, ref composite))
                {
                    roof.Composite = composite.Value;
                }

                GH_Number angle = null;
                if (dataAccess.GetData(1, ref angle))
                {
                    // The angle is at index 1 here because there is no thickness input; for
                    // example 45 with UseDegrees on gives about 0.7854 radians in roof.EdgeAngle.
                    var value = ((Param_Number)InputParams[1]).UseDegrees
                                    ? RhinoMath.ToRadians(angle.Value)
                                    : angle.Value;
                    roof.EdgeAngle = value;
                }

                Ref<Layer> layer = null;
                if (dataAccess.GetData(2, ref layer))
                {
                    roof.Layer = layer.Value;
                }

                Ref<Story> story = null;
                if (dataAccess.GetData(3, ref story))
                {
                    roof.HomeStory = story.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(4, ref id))
                {
                    roof.Id = id.Value;
                }

                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(5, ref structuralFunction))
                {
                    roof.StructuralFunction = structuralFunction.Value;
                }

                GH_Integer position = null;
                if (dataAccess.GetData(6, ref position))
                {
                    roof.PositionCategory = position.Value;
                }
                // Renovation status is copied as a raw integer, as in the Basic state, with no
                // check of its value.
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(7, ref renovationStatus))
                {
                    roof.RenovationStatus = renovationStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                if (dataAccess.GetData(8, ref propertySettings))
                {
                    roof.PropertySettings = propertySettings.Value;
                }

                // As in the Basic state, the roof is set on output 0 whether or not any input
                // supplied data.
                dataAccess.SetData(0, roof);
            }

            /// <inheritdoc />
            public override string Description => Resources.AC_Roof_Settings_Comp_Composite_Description;

            /// <inheritdoc />
            public override Guid Guid => new Guid("{E79EDB51-2F5E-485C-8B76-709AEA3EA8B2}");

            /// <inheritdoc />
            public override System.Drawing.Bitmap Icon => ImageResources.Settings_Roof_Composite;

            /// <inheritdoc />
            public override string Name => Resources.AC_Roof_Settings_Comp_Composite_Name;

            /// <inheritdoc />
            public override string NickName => Resources.AC_Roof_Settings_Comp_Composite_NickName;
        }

        //--------------------------------------------------------------------------------------------------------------

        #endregion

        //--------------------------------------------------------------------------------------------------------------
    }
}
