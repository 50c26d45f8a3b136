/*
 * Defines a Grasshopper settings component for ruled shells that runs in one of two sub-component
 * states, Basic and Composite, each of which builds a Shell_Ruled settings object from optional
 * inputs. The outer class supplies the icon, the component GUID and version tagging on save and
 * load. It also adds a context submenu whose two entries call SwitchToState with the target
 * sub-component type and are ticked according to StateManager.ActiveState. Each state registers
 * its inputs in its constructor and reads them back by position in SolveInstance, so the
 * registration order and the GetData indices must stay in step. Unwired inputs are skipped,
 * leaving the matching Shell_Ruled property as the new object had it.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Attributes;
using ArchiCAD.Model.Settings;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.PersistentParams;
using ArchiCAD.Types;
using GH_IO.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using System;
using Object = System.Object;
using System.Drawing;
using System.Windows.Forms;
using PersAttribs = ArchiCAD.PersistentParameters.Attributes;
using PersSettings = ArchiCAD.PersistentParameters.Settings;
using ResourcesDescription = ArchiCAD.Resources.Resources;
using ResourcesImage = ArchiCAD.Resources.ImageResources;

namespace ArchiCAD.Components
{
    
    /// <summary>
    /// Outer component with no SolveInstance of its own in this class; the nested Basic and
    /// Composite sub-components each supply one, while this class handles the menu, the version
    /// written to saved files and its own identity.
    /// </summary>
    public sealed class AC_Shell_Ruled_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Version stored in saved files by Write under the key that Read looks up; it is assigned
        /// once in the constructor as 2.0.0 and never changed afterwards.
        /// </summary>
        private readonly GH_Version mVersion;

        #region GH_Component Configuration
        protected override Bitmap Icon { get { return ResourcesImage.Settings_RuledShell_General; } }
        /// <summary>
        /// A new Guid is built from the same literal on each access, so the value never varies;
        /// Grasshopper matches saved component instances to their class by ComponentGuid, so
        /// changing this literal would stop existing documents from loading into this class.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{1418E002-9867-4FE7-AECE-C058755E72D6}"); } }

        /// <summary>
        /// The base receives resource strings for the name, nickname and description, two further
        /// resource strings, and typeof(Composite) as the sub-component type.
        /// </summary>
        public AC_Shell_Ruled_Settings()
          : base(
            ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Name,
            ResourcesDescription.AC_Shell_Ruled_Settings_Comp_NickName,
            ResourcesDescription.AC_Shell_Ruled_Settings_Comp_General_Description,
            ResourcesDescription.AC_ARCHICAD,
            ResourcesDescription.AC_Settings,
            typeof(Composite)
            )
        {
            // Comp version
            mVersion = new GH_Version(2, 0, 0);
        }

        /// <summary>
        /// Switches to Basic. The structure resource passed alongside is the same one Composite
        /// uses.
        /// </summary>
        private void OnBasicRulShellClicked(Object sender, EventArgs args)
        {
            SwitchToState(typeof(Basic), ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Structure);
        }

        /// <summary>
        /// Switches back to Composite, so switching in either direction behaves the same.
        /// </summary>
        private void OnCompositeRulShellClicked(Object sender, EventArgs args)
        {
            SwitchToState(typeof(Composite), ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Structure);
        }

        /// <summary>
        /// Builds the right-click menu: the base items come first, then a separator, a submenu
        /// holding one entry per state, and a closing separator that keeps the submenu apart from
        /// anything appended later.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);

            // The submenu parent gets a null click handler, so it carries no action of its own and
            // only hosts the two state entries.
            var dropDownRulShellMenuItem = Menu_AppendItem(menu, ResourcesDescription.AC_Shell_Ruled_Settings_Comp_ContextMenu, null);
            // The last two arguments enable the entry and tick it when the active state is Basic;
            // together with the next line, exactly one entry is ticked whenever the active state
            // is either of the two types.
            Menu_AppendItem(dropDownRulShellMenuItem.DropDown, ResourcesDescription.AC_Shell_Ruled_Settings_Comp_ContextMenu_Basic, OnBasicRulShellClicked, ResourcesImage.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is Basic);
            // The Composite entry is labelled with the Composite state's first input-name resource
            // rather than a dedicated menu string, and is ticked when the active state is
            // Composite.
            Menu_AppendItem(dropDownRulShellMenuItem.DropDown, ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name, OnCompositeRulShellClicked, ResourcesImage.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is Composite);

            Menu_AppendSeparator(menu);
        }
        #endregion
        
        #region GH IO Methods
        /// <summary>
        /// Loading tolerates documents that lack a version entry for this key; the returned version
        /// is not kept, and reading always continues in the base class, whose result is returned.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The key must match the one used in Write, or every load falls into the catch
                // below.
                reader.GetVersion("AC_RuledShellSettingsComponent");
            }
            catch (System.NullReferenceException)
            {
                // No version in the file, it is a component converted from old components
            }
            return base.Read(reader);
        }
        /// <summary>
        /// Writes this component's version before the base data, under the same key Read probes,
        /// and returns the base result so a base failure is still reported.
        /// </summary>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            writer.SetVersion("AC_RuledShellSettingsComponent", mVersion);
            return base.Write(writer);
        }
        #endregion

        #region Basic
        /// <summary>
        /// State without a composite: it takes a building material and an explicit thickness, and
        /// tags its output with ModelType AC_Basic. Its ten inputs occupy indices 0 to 9.
        /// </summary>
        private sealed class Basic : AC_SubComponent
        {
            #region SubComponent Configuration
            public override string Name { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_Name; } }
            public override string NickName { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_NickName; } }
            public override string Description { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_Description; } }
            public override Bitmap Icon { get { return ResourcesImage.Settings_RuledShell_Basic; } }
            /// <summary>
            /// Fixed identifier for this state, distinct from the Composite state's and the outer
            /// component's.
            /// </summary>
            public override Guid Guid { get { return new Guid("{70CE22CC-F30A-4A89-AFD4-E870EAE09E4C}"); } }
            #endregion

            /// <summary>
            /// Registers ten optional inputs whose order fixes the indices read in SolveInstance: 0
            /// building material, 1 number, 2 boolean, 3 layer, 4 story, 5 ID, 6 structural
            /// function, 7 position, 8 renovation status, 9 property settings. Inserting or
            /// reordering a registration without updating SolveInstance would route values into the
            /// wrong properties.
            /// </summary>
            public Basic(Guid parentGuid) : base(parentGuid)
            {
                // INPUT parameters
                RegisterInputParam(new PersAttribs.BuildingMaterial()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam1_Description,
                    Optional = true
                });

                // Read at index 1 and copied to Thickness as given. Composite has no counterpart,
                // which is why every input after this one sits one index lower in that state.
                RegisterInputParam(new Param_Number()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam2_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Boolean()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam3_Description,
                    Optional = true
                });

                RegisterInputParam(new PersAttribs.Layer()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_IParam5_Description,
                    Optional = true
                });

                // Uses the generic element-settings story name and nickname with a
                // ruled-shell-specific description; the same registration appears in Composite.
                RegisterInputParam(new PersistentParameters.Story()
                {
                    Name = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_RuledShell_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_String()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_ID_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_ID_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_ID_Description,
                    Optional = true
                });

                // The three integer inputs that follow (structural function, position, renovation
                // status) are passed through as raw ints; no mapping or range check happens in
                // this file.
                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_Position_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_Position_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_Position_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });

                // Last input, index 9.
                RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });
                
                // OUTPUT parameters
                RegisterOutputParam(new PersSettings.Shell_Ruled()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Basic_OParam1_Description
                });
            }

            /// <summary>
            /// Starts from a fresh Shell_Ruled on every solve, so nothing carries over between
            /// runs. It sets ModelType, then copies each supplied input. GetData returns false for
            /// an empty optional input, and that property keeps the value the new object had.
            /// Example: with only index 1 wired to 0.3, the output has Thickness 0.3 and ModelType
            /// AC_Basic, with everything else as constructed.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Shell_Ruled shellSettings = new Shell_Ruled();
                // Set before any input is read, so the model type is present even when nothing is
                // wired.
                shellSettings.ModelType = AC_Elem_Structure.AC_Basic;

                // INPUT paramaters

                Ref<BuildingMaterial> buildingMaterialsRef = null;
                // Attribute inputs arrive wrapped in Ref, and the wrapped Value is what gets
                // stored; the same pattern is used for layer and story below.
                if (dataAccess.GetData(0, ref buildingMaterialsRef))
                {
                    shellSettings.BuildingMaterial = buildingMaterialsRef.Value;
                }

                GH_Number number = null;
                if (dataAccess.GetData(1, ref number))
                {
                    shellSettings.Thickness = number.Value;
                }

                GH_Boolean smoothMethod = null;
                if (dataAccess.GetData(2, ref smoothMethod))
                {
                    shellSettings.IsSmoothMethod = smoothMethod.Value;
                }

                Ref<Layer> layer = null;
                // Layer is index 3 here; the same input is index 2 in Composite.
                if (dataAccess.GetData(3, ref layer))
                {
                    shellSettings.Layer = layer.Value;
                }

                Ref<Story> homeStoryRef = null;
                if (dataAccess.GetData(4, ref homeStoryRef))
                {
                    shellSettings.HomeStory = homeStoryRef.Value;
                }

                GH_String gh_Id = null;
                if (dataAccess.GetData(5, ref gh_Id))
                {
                    shellSettings.Id = gh_Id.Value;
                }

                GH_Integer gh_StructuralFunction = null;
                if (dataAccess.GetData(6, ref gh_StructuralFunction))
                {
                    shellSettings.StructuralFunction = gh_StructuralFunction.Value;
                }

                GH_Integer gh_position = null;
                if (dataAccess.GetData(7, ref gh_position))
                {
                    shellSettings.PositionCategory = gh_position.Value;
                }

                GH_Integer gh_RenovationStatus = null;
                if (dataAccess.GetData(8, ref gh_RenovationStatus))
                {
                    shellSettings.RenovationStatus = gh_RenovationStatus.Value;
                }

                AC_PropertySettings propertySettingsRef = null;
                // Unlike the other inputs, this one is fetched as AC_PropertySettings itself
                // rather than as a GH_ or Ref wrapper, and its Value is assigned.
                if (dataAccess.GetData(9, ref propertySettingsRef))
                {
                    shellSettings.PropertySettings = propertySettingsRef.Value;
                }
                
                // OUTPUT paramater
                dataAccess.SetData(0, shellSettings);
            }
        }
        #endregion

        #region Composite
        /// <summary>
        /// State that uses a composite attribute in place of building material and thickness; it
        /// has nine inputs at indices 0 to 8 and tags its output AC_Composite.
        /// </summary>
        private sealed class Composite : AC_SubComponent
        {
            #region SubComponent Configuration
            public override string Name { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_Name; } }
            public override string NickName { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_NickName; } }
            public override string Description { get { return ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_Description; } }
            public override Bitmap Icon { get { return ResourcesImage.Settings_RuledShell_Composite; } }
            /// <summary>
            /// Fixed identifier for this state, distinct from Basic's and the outer component's.
            /// </summary>
            public override Guid Guid { get { return new Guid("{232328C6-28E3-4DFD-BD5E-748E1D8756C4}"); } }
            #endregion

            /// <summary>
            /// Registration order: 0 composite, 1 boolean, 2 layer, 3 story, 4 ID, 5 structural
            /// function, 6 position, 7 renovation status, 8 property settings. SolveInstance reads
            /// by these positions. From the boolean onward, each input is Basic's same input
            /// shifted down by one, because this state has no thickness input.
            /// </summary>
            public Composite(Guid parentGuid) : base(parentGuid)
            {
                // INPUT parameters
                RegisterInputParam(new PersAttribs.Composite()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam1_Description,
                    Optional = true
                });

                // Read at index 1 and stored as IsSmoothMethod, the same property Basic fills from
                // its index 2.
                RegisterInputParam(new Param_Boolean()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam3_Description,
                    Optional = true
                });

                RegisterInputParam(new PersAttribs.Layer()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_IParam5_Description,
                    Optional = true
                });

                RegisterInputParam(new PersistentParameters.Story()
                {
                    Name = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_Name,
                    NickName = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_NickName,
                    Description = ResourcesDescription.AC_Elem_Settings_Comp_StoryItem_RuledShell_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_String()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_ID_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_ID_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_ID_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_StructuralFunction_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_StructuralFunction_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_StructuralFunction_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_Position_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_Position_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_Position_Description,
                    Optional = true
                });

                RegisterInputParam(new Param_Integer()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_RenovationStatus_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_RenovationStatus_NickName,
                    Description = ResourcesDescription.AC_Shell_Settings_Comp_RenovationStatus_Description,
                    Optional = true
                });

                // Last input, index 8, matching Basic's index 9.
                RegisterInputParam(new PersistentParams.AC_Property_Settings()
                {
                    Name = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = ResourcesDescription.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                });

                // OUTPUT parameters
                RegisterOutputParam(new PersSettings.Shell_Ruled()
                {
                    Name = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Name,
                    NickName = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_NickName,
                    Description = ResourcesDescription.AC_Shell_Ruled_Settings_Comp_Composite_OParam1_Description
                });
            }

            /// <summary>
            /// Same pattern as Basic.SolveInstance with the indices shifted. For example, a story
            /// wired to the fourth input is read by GetData(3) into HomeStory, whereas Basic reads
            /// its story from index 4. Neither Thickness nor BuildingMaterial is set here, so both
            /// stay as the new object had them.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                Shell_Ruled shellSettings = new Shell_Ruled();
                // Set before any input is read, so an output with no inputs wired is still tagged
                // as composite.
                shellSettings.ModelType = AC_Elem_Structure.AC_Composite;

                // INPUT parameters

                Ref<Model.Attributes.Composite> compositesRef = null;
                // The attribute type is written as Model.Attributes.Composite because, inside this
                // nested class, the bare name Composite refers to the class itself.
                if (dataAccess.GetData(0, ref compositesRef))
                {
                    shellSettings.Composite = compositesRef.Value;
                }

                GH_Boolean smoothMethod = null;
                if (dataAccess.GetData(1, ref smoothMethod))
                {
                    shellSettings.IsSmoothMethod = smoothMethod.Value;
                }

                Ref<Layer> layer = null;
                if (dataAccess.GetData(2, ref layer))
                {
                    shellSettings.Layer = layer.Value;
                }

                Ref<Story> homeStoryRef = null;
                if (dataAccess.GetData(3, ref homeStoryRef))
                {
                    shellSettings.HomeStory = homeStoryRef.Value;
                }

                GH_String gh_Id = null;
                if (dataAccess.GetData(4, ref gh_Id))
                {
                    shellSettings.Id = gh_Id.Value;
                }

                GH_Integer gh_StructuralFunction = null;
                if (dataAccess.GetData(5, ref gh_StructuralFunction))
                {
                    shellSettings.StructuralFunction = gh_StructuralFunction.Value;
                }

                GH_Integer gh_position = null;
                if (dataAccess.GetData(6, ref gh_position))
                {
                    shellSettings.PositionCategory = gh_position.Value;
                }

                GH_Integer gh_RenovationStatus = null;
                if (dataAccess.GetData(7, ref gh_RenovationStatus))
                {
                    shellSettings.RenovationStatus = gh_RenovationStatus.Value;
                }

                AC_PropertySettings propertySettingsRef = null;
                // Final input, index 8; the finished settings object is then written to the only
                // output, index 0.
                if (dataAccess.GetData(8, ref propertySettingsRef))
                {
                    shellSettings.PropertySettings = propertySettingsRef.Value;
                }

                // OUTPUT paramater
                dataAccess.SetData(0, shellSettings);
            }
        }
        #endregion
    }
}
