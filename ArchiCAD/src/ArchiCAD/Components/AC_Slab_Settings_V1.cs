/*
 * Builds ArchiCAD slab settings objects inside Grasshopper in one of two switchable modes, Basic
 * or Composite, each a private sub-component with its own input list and one Slab output. The
 * constructor hands typeof(Composite) to the base class, and the context-menu handlers call
 * SwitchToState to move between the two sub-components. In each mode, SolveInstance creates a
 * fresh Model.Settings.Slab with a fixed SlabType, copies in only the inputs that actually carry
 * data, and emits the result on output 0. Read and Write store a version tag under the key
 * "AC_SlabSettingsComponent" before handing off to the base class serializer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.PersistentParams;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Together with the hidden exposure below, this keeps the component loadable from existing
    /// definitions while keeping it off the toolbar.
    /// </summary>
    [Obsolete]
    public sealed class AC_Slab_Settings_V1 : AC_StructuralSettingsComponent
    {
        protected override System.Drawing.Bitmap Icon => ImageResources.Settings_Slab_General;
        /// <summary>
        /// Grasshopper matches saved component instances to their class by this Guid, so changing
        /// it stops existing definitions from finding this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{40DC7D84-998F-430F-9984-184878A0A4A0}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        /// <summary>
        /// Set once in the constructor to 1.0.0, and written into the file by Write; Read looks the
        /// key up but does not compare against this value.
        /// </summary>
        private readonly GH_Version mVersion;

        public AC_Slab_Settings_V1()
            : base(Resources.Resources.AC_Slab_Settings_Comp_Name,
                Resources.Resources.AC_Slab_Settings_Comp_NickName,
                Resources.Resources.AC_Slab_Settings_Comp_Description,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings, typeof(Composite))
        {
            // This is the only place the version is assigned, so any version bump belongs here.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// Menu callback for the Basic entry; both handlers pass the same structure resource string
        /// and false, and differ only in the target sub-component type.
        /// </summary>
        private void OnBasicSlabClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Basic), Resources.Resources.AC_Slab_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Menu callback for the Composite entry; it mirrors OnBasicSlabClicked but targets the
        /// Composite sub-component.
        /// </summary>
        private void OnCompositeSlabClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Composite), Resources.Resources.AC_Slab_Settings_Comp_Structure, false);
        }

        /// <summary>
        /// Adds a submenu with one entry per slab mode, wrapped in separators so it stands apart
        /// from the base class menu items.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendSeparator(menu);

            ToolStripMenuItem menuItem = Menu_AppendItem(menu, Resources.Resources.AC_Slab_Settings_Comp_ContextMenu);
            // The final argument is true only while Basic is the active state, so the check mark
            // always reflects the current mode; the true before it keeps the item enabled.
            Menu_AppendItem(menuItem.DropDown, Resources.Resources.AC_Slab_Settings_Comp_ContextMenu_Basic, OnBasicSlabClicked, ImageResources.Settings_Slab_ContextMenu_Basic, true, StateManager.ActiveState is Basic);
            // Same pattern as the Basic entry; because ActiveState is tested separately for each
            // type, at most one of the two items is checked.
            Menu_AppendItem(menuItem.DropDown, Resources.Resources.AC_Slab_Settings_Comp_ContextMenu_Composite, OnCompositeSlabClicked, ImageResources.Settings_Slab_ContextMenu_Composite, true, StateManager.ActiveState is Composite);

            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Looks up the stored version but keeps nothing from it, so the lookup has no effect on
        /// how the rest of the file is read.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // Any NullReferenceException thrown by this lookup is caught and ignored below, so
                // reading always continues to base.Read.
                reader.GetVersion("AC_SlabSettingsComponent");
            }
            catch (NullReferenceException)
            {
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version must be set before base.Write runs, and its key string must match the
            // one Read looks up.
            writer.SetVersion("AC_SlabSettingsComponent", mVersion);

            return base.Write(writer);
        }


        // ============================================================================================ Sub Component (Basic)
        // ================================================================================================================
        private sealed class Basic : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Basic_Description;
            /// <summary>
            /// Each sub-component has its own Guid, separate from the parent's ComponentGuid; keep
            /// it constant for the same reason as the parent's.
            /// </summary>
            public override Guid Guid => new Guid("{A0F06EFF-9127-44AF-AC47-342DE675EAD6}");
            public override Bitmap Icon => ImageResources.Settings_Slab_Basic;
            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Basic_Name;
            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Basic_NickName;

            /// <summary>
            /// Input registration order sets the indices that SolveInstance reads: 0 material, 1
            /// thickness, 2 edge angle, 3 reference plane, 4 layer, 5 ID, 6 structural function, 7
            /// position, 8 renovation status, 9 property settings. Inserting or reordering an input
            /// here means every later GetData index must change with it. Every input is optional,
            /// so any subset can be left unconnected.
            /// </summary>
            public Basic(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new BuildingMaterial
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam1_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam1_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam1_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam2_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam2_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam2_Description,
                    Optional = true
                });
                // AngleParameter with UseDegrees makes the user enter degrees by default;
                // SolveInstance converts the value back to radians.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam3_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam3_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam4_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam4_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam4_Description,
                    Optional = true
                });
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam5_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam5_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_ID_Description,
                    Optional = true
                });
                // Structural function, position and renovation status are plain integers and are
                // passed through without any range check.
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                // The single output at index 0 carries the assembled settings object.
                RegisterOutputParam(new Slab
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Basic_OParam1_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Basic_OParam1_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Basic_OParam1_Description
                });
            }

            /// <summary>
            /// Each GetData returns false when its input has no data, and the matching field is
            /// then left at whatever the new Slab object starts with. Even with no inputs
            /// connected, a Slab with only SlabType set is still output.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // SlabType is fixed by the mode, not by an input, so the Basic output always
                // reports a basic structure.
                var slabSettings = new Model.Settings.Slab
                {
                    SlabType = AC_Elem_Structure.AC_Basic
                };

                // Attribute inputs arrive wrapped in Ref<>, and only the wrapped Value is stored
                // on the settings object.
                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    slabSettings.BuildingMaterial = buildingMaterial.Value;
                }
                GH_Number thickness = null;
                if (dataAccess.GetData(1, ref thickness))
                {
                    slabSettings.Thickness = thickness.Value;
                }
                GH_Number edgeAngle = null;
                if (dataAccess.GetData(2, ref edgeAngle))
                {
                    // UseDegrees is read at solve time because the user can switch the angle
                    // parameter between degrees and radians in the Grasshopper UI. For example, 45
                    // becomes about 0.7854 when degrees are on, and stays 45 (read as radians)
                    // when they are off. The cast relies on index 2 being the Param_Number
                    // registered with AngleParameter.
                    var angle = ((Param_Number)InputParams[2]).UseDegrees ? RhinoMath.ToRadians(edgeAngle.Value) : edgeAngle.Value;
                    slabSettings.EdgeAngle = angle;
                }
                GH_Integer refPlane = null;
                if (dataAccess.GetData(3, ref refPlane))
                {
                    slabSettings.ReferencePlane = refPlane.Value;
                }
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                {
                    slabSettings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    slabSettings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(6, ref structuralFunction))
                {
                    slabSettings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer positionCategory = null;
                if (dataAccess.GetData(7, ref positionCategory))
                {
                    slabSettings.PositionCategory = positionCategory.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(8, ref renovationStatus))
                {
                    slabSettings.RenovationStatus = renovationStatus.Value;
                }
                AC_PropertySettings propertySettings = null;
                // Index 9 is the last input, so this read depends on all ten registrations above
                // staying in place.
                if (dataAccess.GetData(9, ref propertySettings))
                {
                    slabSettings.PropertySettings = propertySettings.Value;
                }

                // Output is set once per solve, after every optional input has been applied.
                dataAccess.SetData(0, slabSettings);
            }
        }


        // ============================================================================================ Sub Component (Composite)
        // =================================================================================================================
        private sealed class Composite : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Slab_Settings_Comp_Composite_Description;
            /// <summary>
            /// The Composite sub-component Guid, kept separate from the Basic one and from the
            /// parent's.
            /// </summary>
            public override Guid Guid => new Guid("{733B2AB5-C90A-4C72-9C1F-831087B2B0AD}");
            public override Bitmap Icon => ImageResources.Settings_Slab_Composite;
            public override string Name => Resources.Resources.AC_Slab_Settings_Comp_Composite_Name;
            public override string NickName => Resources.Resources.AC_Slab_Settings_Comp_Composite_NickName;

            /// <summary>
            /// Compared with Basic, the first input here is a composite attribute and there is no
            /// thickness input, so every shared input sits one index lower: 0 composite, 1 edge
            /// angle, 2 reference plane, 3 layer, 4 ID, 5 structural function, 6 position, 7
            /// renovation status, 8 property settings.
            /// </summary>
            public Composite(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new PersistentParameters.Attributes.Composite
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam1_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam1_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam1_Description,
                    Optional = true
                });
                // This is the only angle input in this mode, and it carries the same degree
                // default and conversion as the Basic edge angle.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam2_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam2_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam3_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam3_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam3_Description,
                    Optional = true
                });
                RegisterInputParam(new Layer
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam4_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam4_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Composite_IParam4_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_ID_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Position_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Integer
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                // Output type and position match the Basic mode, so downstream wiring keeps
                // working when the user switches modes.
                RegisterOutputParam(new Slab
                {
                    Name = Resources.Resources.AC_Slab_Settings_Comp_Composite_OParam1_Name,
                    NickName = Resources.Resources.AC_Slab_Settings_Comp_Composite_OParam1_NickName,
                    Description = Resources.Resources.AC_Slab_Settings_Comp_Composite_OParam1_Description
                });
            }

            /// <summary>
            /// Works like the Basic SolveInstance, with fields copied only when an input holds
            /// data, but the indices are shifted to match this mode's registration order.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                // SlabType is fixed to the composite structure regardless of whether a composite
                // input is connected.
                var slabSettings = new Model.Settings.Slab
                {
                    SlabType = AC_Elem_Structure.AC_Composite
                };

                // If no composite is supplied, the output still reports a composite SlabType, with
                // the Composite field left as the new object sets it.
                Ref<Model.Attributes.Composite> composite = null;
                if (dataAccess.GetData(0, ref composite))
                {
                    slabSettings.Composite = composite.Value;
                }
                GH_Number edgeAngle = null;
                if (dataAccess.GetData(1, ref edgeAngle))
                {
                    // InputParams[1] must be the angle Param_Number; if the inputs above are
                    // reordered, this cast and the GetData index have to move together.
                    var angle = ((Param_Number)InputParams[1]).UseDegrees ? RhinoMath.ToRadians(edgeAngle.Value) : edgeAngle.Value;
                    slabSettings.EdgeAngle = angle;
                }
                GH_Integer refPlane = null;
                if (dataAccess.GetData(2, ref refPlane))
                {
                    slabSettings.ReferencePlane = refPlane.Value;
                }
                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    slabSettings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(4, ref id))
                {
                    slabSettings.Id = id.Value;
                }
                GH_Integer structuralFunction = null;
                if (dataAccess.GetData(5, ref structuralFunction))
                {
                    slabSettings.StructuralFunction = structuralFunction.Value;
                }
                GH_Integer positionCategory = null;
                if (dataAccess.GetData(6, ref positionCategory))
                {
                    slabSettings.PositionCategory = positionCategory.Value;
                }
                GH_Integer renovationStatus = null;
                if (dataAccess.GetData(7, ref renovationStatus))
                {
                    slabSettings.RenovationStatus = renovationStatus.Value;
                }
                AC_PropertySettings propertySettings = null;
                // Index 8 is the last input in this mode, one lower than in Basic because this
                // mode has no thickness input.
                if (dataAccess.GetData(8, ref propertySettings))
                {
                    slabSettings.PropertySettings = propertySettings.Value;
                }

                // Emits the composite-mode settings on the same output index used by the Basic
                // mode.
                dataAccess.SetData(0, slabSettings);
            }
        }
    }
}
