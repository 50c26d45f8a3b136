/*
 * Builds a ruled-shell settings object for a Grasshopper definition in one of two structure modes:
 * Basic, driven by a building material and thickness, or Composite, driven by a composite
 * attribute. The outer component holds the two modes as nested sub-components and switches between
 * them through SwitchToState from a right-click submenu, whose check marks come from the type of
 * StateManager.ActiveState. Each sub-component registers its own optional inputs and single output
 * in its constructor, and its SolveInstance reads those inputs by position into a new
 * Model.Settings.Shell_Ruled. Read and Write wrap the base serialization with a version entry
 * under a fixed key.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    /// <summary>
    /// Hidden exposure keeps the component off the ribbon tabs, while saved definitions that
    /// already contain it still load through its ComponentGuid.
    /// </summary>
    [Obsolete]
    public sealed class AC_Shell_Ruled_Settings_V1 : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Assigned once in the constructor as 1.0.0 and written by Write under the same key that
        /// Read looks up.
        /// </summary>
        private readonly GH_Version mVersion;

        protected override Bitmap Icon => ImageResources.Settings_RuledShell_General;
        /// <summary>
        /// Grasshopper matches saved component instances to this class by this Guid, so changing it
        /// would stop existing documents from loading it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{C3C485A2-D527-489F-9D3F-81774761F8E8}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        #region Constructor

        /// <summary>
        /// The last base argument is the Composite sub-component type; the other arguments are
        /// localized name, nickname, description, category and subcategory strings.
        /// </summary>
        public AC_Shell_Ruled_Settings_V1()
            : base(Resources.Resources.AC_Shell_Ruled_Settings_Comp_Name,
                   Resources.Resources.AC_Shell_Ruled_Settings_Comp_NickName,
                   Resources.Resources.AC_Shell_Ruled_Settings_Comp_General_Description,
                   Resources.Resources.AC_ARCHICAD,
                   Resources.Resources.AC_Settings,
                   typeof(Composite))
        {
            mVersion = new GH_Version(1, 0, 0);
        }

        #endregion

        #region Events

        /// <summary>
        /// Menu handler for the Basic entry; it and the Composite handler pass the same resource
        /// string and false to SwitchToState and differ only in the sub-component type.
        /// </summary>
        private void OnBasicRulShellClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Basic), Resources.Resources.AC_Shell_Ruled_Settings_Comp_Structure, false);
        }

        private void OnCompositeRulShellClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(Composite), Resources.Resources.AC_Shell_Ruled_Settings_Comp_Structure, false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a submenu between two separators with one entry per structure mode; each entry's
        /// checked flag is true only when the active state is that sub-component type, so at most
        /// one entry shows a check.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);
            ToolStripMenuItem structuralMenu = Menu_AppendItem(menu, Resources.Resources.AC_Shell_Ruled_Settings_Comp_ContextMenu);
            // Arguments are the label, click handler, icon, enabled flag (always true) and checked
            // flag.
            Menu_AppendItem(structuralMenu.DropDown, Resources.Resources.AC_Shell_Ruled_Settings_Comp_ContextMenu_Basic, OnBasicRulShellClicked, ImageResources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is Basic);
            Menu_AppendItem(structuralMenu.DropDown, Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name, OnCompositeRulShellClicked, ImageResources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is Composite);
            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// The version lookup runs inside a try so that a NullReferenceException from it does not
        /// abort loading; base.Read is reached whether or not the lookup succeeds.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                // The key must stay identical to the one used in Write.
                reader.GetVersion("AC_RuledShellSettingsComponent");
            }
            catch (NullReferenceException) { }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The version is written before the base data, under the same key that Read queries.
            writer.SetVersion("AC_RuledShellSettingsComponent", mVersion);
            return base.Write(writer);
        }

        #endregion

        #region Sub-Components

        /// <summary>
        /// Basic mode: ten optional inputs describe a single-material shell, and the one output
        /// carries the finished settings object.
        /// </summary>
        sealed class Basic : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Description;

            /// <summary>
            /// Each sub-component has its own fixed Guid, separate from the outer ComponentGuid.
            /// </summary>
            public override Guid Guid => new Guid("{C30E5384-7114-46F9-A8B7-3323D348A82C}");

            public override Bitmap Icon => ImageResources.Settings_RuledShell_Basic;

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_NickName;

            /// <summary>
            /// Registration order fixes the input indices SolveInstance reads: 0 material, 1
            /// thickness, 2 smooth, 3 flipped, 4 layer, 5 ID, 6 structural function, 7 position, 8
            /// renovation status, 9 property settings; inserting or reordering a parameter here
            /// needs the same change to the GetData indices below.
            /// </summary>
            public Basic(Guid parentGuid) : base(parentGuid)
            {
                // Every input is marked Optional, so the component still solves with nothing
                // connected and then outputs a shell holding only its defaults and the model type.
                this.RegisterInputParam(new PersistentParameters.Attributes.BuildingMaterial()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description,
                    Optional = true
                });
                // Thickness input; this slot exists only in Basic mode, which shifts every later
                // index by one relative to Composite.
                this.RegisterInputParam(new Param_Number()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Boolean()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Boolean()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam4_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam4_Description,
                    Optional = true
                });
                this.RegisterInputParam(new PersistentParameters.Attributes.Layer()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Description,
                    Optional = true
                });
                // ID, structural function, position and renovation status parameters reuse shared
                // settings resource strings, with shell-specific descriptions.
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                // Property settings input; it is read at index 9 here and at index 8 in Composite.
                this.RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                // The single output at index 0, which SolveInstance fills with the built shell.
                this.RegisterOutputParam(new PersistentParameters.Settings.Shell_Ruled()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Description
                });
            }

            #region Methods

            /// <summary>
            /// Creates a new settings object on every solve and copies each input into it only when
            /// GetData returns true; an input with no data leaves that property at whatever
            /// Shell_Ruled initializes it to. For example, with only thickness 0.3 connected, the
            /// output has ModelType AC_Basic and Thickness 0.3, and everything else is at its
            /// default.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Model.Settings.Shell_Ruled shell = new Model.Settings.Shell_Ruled();
                // ModelType is set before and independently of any input, so the output always
                // records Basic structure even when every input is empty.
                shell.ModelType = AC_Elem_Structure.AC_Basic;

                #region Input

                // Attribute inputs arrive wrapped in Ref<T>; the wrapped attribute is stored
                // through .Value.
                Ref<Model.Attributes.BuildingMaterial> buildingMaterial = null;
                if (dataAccess.GetData(0, ref buildingMaterial))
                {
                    shell.BuildingMaterial = buildingMaterial.Value;
                }

                GH_Number thickness = null;
                // Thickness is copied as given, with no range or sign check in this method.
                if (dataAccess.GetData(1, ref thickness))
                {
                    shell.Thickness = thickness.Value;
                }

                GH_Boolean smooth = null;
                // Boolean inputs are unwrapped from GH_Boolean, so true or false is only applied
                // when a value is present.
                if (dataAccess.GetData(2, ref smooth))
                {
                    shell.IsSmoothMethod = smooth.Value;
                }

                GH_Boolean flipped = null;
                if (dataAccess.GetData(3, ref flipped))
                {
                    shell.Flipped = flipped.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(4, ref layer))
                {
                    shell.Layer = layer.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(5, ref id))
                {
                    shell.Id = id.Value;
                }

                GH_Integer structFunction = null;
                // Structural function, position and renovation status are passed through as raw
                // integers; this method does no validation or mapping.
                if (dataAccess.GetData(6, ref structFunction))
                {
                    shell.StructuralFunction = structFunction.Value;
                }

                GH_Integer position = null;
                if (dataAccess.GetData(7, ref position))
                {
                    shell.PositionCategory = position.Value;
                }

                GH_Integer renovStatus = null;
                if (dataAccess.GetData(8, ref renovStatus))
                {
                    shell.RenovationStatus = renovStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                // Property settings arrive as AC_PropertySettings and are unwrapped through .Value
                // like the other inputs.
                if (dataAccess.GetData(9, ref propertySettings))
                {
                    shell.PropertySettings = propertySettings.Value;
                }

                #endregion Input

                // Writes the built object to output 0, the only output registered in the
                // constructor.
                dataAccess.SetData(0, shell);
            }

            #endregion
        }

        /// <summary>
        /// Composite mode: the same settings as Basic, except that a composite attribute replaces
        /// the building material and there is no thickness input, giving nine optional inputs and
        /// one output.
        /// </summary>
        sealed class Composite : AC_SubComponent
        {
            public override string Description => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Description;
            
            /// <summary>
            /// Distinct from the Basic Guid so that each mode has its own identity.
            /// </summary>
            public override Guid Guid => new Guid("{C91E9DC8-C7D1-4416-868F-CF1B6E4E3D35}");

            public override Bitmap Icon => ImageResources.Settings_RuledShell_Composite;

            public override string Name => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_Name;

            public override string NickName => Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_NickName;

            /// <summary>
            /// Registration order fixes the indices SolveInstance reads: 0 composite, 1 smooth, 2
            /// flipped, 3 layer, 4 ID, 5 structural function, 6 position, 7 renovation status, 8
            /// property settings; the two lists must change together.
            /// </summary>
            public Composite(Guid parentGuid) : base(parentGuid)
            {
                // Composite attribute input, stored by SolveInstance on shell.Composite.
                this.RegisterInputParam(new PersistentParameters.Attributes.Composite()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description,
                    Optional = true
                });
                // Smooth input sits at index 1 here, where Basic has thickness, so SolveInstance
                // code cannot be copied between the two modes without adjusting the indices.
                this.RegisterInputParam(new Param_Boolean()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Boolean()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam4_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam4_Description,
                    Optional = true
                });
                this.RegisterInputParam(new PersistentParameters.Attributes.Layer()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_String()
                {
                    Name = Resources.Resources.AC_Settings_Comp_ID_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_ID_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_ID_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_Position_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_Position_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_Position_Description,
                    Optional = true
                });
                this.RegisterInputParam(new Param_Integer()
                {
                    Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = Resources.Resources.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });
                this.RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                // Same output parameter type as Basic, so downstream components receive a
                // Shell_Ruled from either mode.
                this.RegisterOutputParam(new PersistentParameters.Settings.Shell_Ruled()
                {
                    Name = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Name,
                    NickName = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_NickName,
                    Description = Resources.Resources.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Description
                });
            }

            #region Methods

            /// <summary>
            /// Follows the same read-if-present pattern as Basic.SolveInstance, with indices
            /// shifted for the missing thickness input; Thickness and BuildingMaterial are never
            /// assigned in this mode.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Model.Settings.Shell_Ruled shell = new Model.Settings.Shell_Ruled();
                // Marks the output as composite before any inputs are read, whatever is connected.
                shell.ModelType = AC_Elem_Structure.AC_Composite;

                #region Input

                Ref<Model.Attributes.Composite> composite = null;
                // Only the composite attribute is taken from the Ref wrapper; no building material
                // is read in this mode.
                if (dataAccess.GetData(0, ref composite))
                {
                    shell.Composite = composite.Value;
                }

                GH_Boolean smooth = null;
                if (dataAccess.GetData(1, ref smooth))
                {
                    shell.IsSmoothMethod = smooth.Value;
                }

                GH_Boolean flipped = null;
                if (dataAccess.GetData(2, ref flipped))
                {
                    shell.Flipped = flipped.Value;
                }

                Ref<Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(3, ref layer))
                {
                    shell.Layer = layer.Value;
                }

                GH_String id = null;
                if (dataAccess.GetData(4, ref id))
                {
                    shell.Id = id.Value;
                }

                GH_Integer structFunction = null;
                // Integer codes are copied unchanged, as in Basic mode, only from their shifted
                // indices 5 to 7.
                if (dataAccess.GetData(5, ref structFunction))
                {
                    shell.StructuralFunction = structFunction.Value;
                }

                GH_Integer position = null;
                if (dataAccess.GetData(6, ref position))
                {
                    shell.PositionCategory = position.Value;
                }

                GH_Integer renovStatus = null;
                if (dataAccess.GetData(7, ref renovStatus))
                {
                    shell.RenovationStatus = renovStatus.Value;
                }

                AC_PropertySettings propertySettings = null;
                // Property settings come from index 8, the last input in this mode.
                if (dataAccess.GetData(8, ref propertySettings))
                {
                    shell.PropertySettings = propertySettings.Value;
                }

                #endregion Input

                // Sets output 0 with the composite-mode shell.
                dataAccess.SetData(0, shell);
            }

            #endregion
        }

        #endregion
    }
}
