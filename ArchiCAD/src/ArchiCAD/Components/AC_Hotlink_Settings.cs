/*
 * Builds a hotlink settings object in one of two states, each a nested subcomponent with its own
 * inputs. The component starts in KeepElevation. The context menu lists both states, checks the
 * active one, and calls SwitchToState from the base class when one is picked. Each state's
 * SolveInstance creates a fresh Hotlink settings object, fixes some flags for that state, copies
 * in only the optional inputs that carry data, and sends the result to output 0. Read and Write
 * wrap the base persistence with a version entry stored under one shared key.
 */
using System;
using System.Windows.Forms;
using ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Types;
using Rhino;

namespace ArchiCAD.Components
{
    /// <summary>
    /// The two nested states register their first six inputs in the same order and expose the same
    /// single output. They differ only in how many inputs they register and which flags they fix.
    /// </summary>
    public sealed class AC_Hotlink_Settings : AC_StructuralSettingsComponent
    {
        /// <summary>
        /// Write stamps this version into saved files. Read fetches the entry under the same key
        /// but never compares it with this value, so changing it alters what is written without
        /// changing how files are read.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        protected override System.Drawing.Bitmap Icon
        {
            get { return ImageResources.Settings_Hotlink_General; }
        }

        /// <summary>
        /// Grasshopper identifies the component in saved documents by this Guid, so changing it
        /// would stop files saved earlier from finding the component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{3ADA8309-33B3-4442-BA3C-BA6508B2BD7B}"); }
        }
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.secondary; }
        }

        /// <summary>
        /// The last argument, typeof(KeepElevation), makes KeepElevation the state a newly placed
        /// component starts in. AdjustElevation is picked through the context menu handlers below.
        /// </summary>
        public AC_Hotlink_Settings() : base(
            Resources.Resources.AC_Hotlink_Settings_Comp_Name,
            Resources.Resources.AC_Hotlink_Settings_Comp_AdjustElevation_NickName,
            Resources.Resources.AC_Hotlink_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings,
            typeof(KeepElevation))
        {
        }

        /// <summary>
        /// Both handlers pass the same label resource and false to SwitchToState and differ only in
        /// the state type, so a further state would need its own handler of this form.
        /// </summary>
        private void OnAdjustElevationClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(AdjustElevation), Resources.Resources.AC_Hotlink_Settings_Comp_ElementsElevation, false);
        }

        private void OnKeepElevationClicked(object sender, EventArgs args)
        {
            SwitchToState(typeof(KeepElevation), Resources.Resources.AC_Hotlink_Settings_Comp_ElementsElevation, false);
        }

        /// <summary>
        /// Grasshopper calls this each time it builds the component's context menu, so the check
        /// marks are worked out anew from StateManager.ActiveState on every opening.
        /// </summary>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendSeparator(menu);

            // The two states go into a submenu under this item rather than straight into the
            // top-level menu.
            var dropDownItem = Menu_AppendItem(menu, Resources.Resources.AC_Hotlink_Settings_Comp_ContextMenu);
            // The argument true enables the item, and the last argument checks it when
            // KeepElevation is active. While the active state is one of the two nested types,
            // exactly one of the two items is checked.
            Menu_AppendItem(dropDownItem.DropDown,
                Resources.Resources.AC_Hotlink_Settings_Comp_ContextMenu_KeepElevation, OnKeepElevationClicked,
                ImageResources.Settings_Hotlink_ContextMenu_Keep, true, StateManager.ActiveState is KeepElevation);
            Menu_AppendItem(dropDownItem.DropDown,
                Resources.Resources.AC_Hotlink_Settings_Comp_ContextMenu_AdjustElevation, OnAdjustElevationClicked,
                ImageResources.Settings_Hotlink_ContextMenu_Adjust, true, StateManager.ActiveState is AdjustElevation);

            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// The value returned by GetVersion is discarded, so the version entry only acts as a probe
        /// and never changes what gets restored.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // A NullReferenceException while reading the version entry (older files) is tolerated,
            // and base.Read still restores the base state from this archive.
            try
            {
                reader.GetVersion("AC_HotlinkSettingsComponent");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version is written before base.Write, under the same key that Read looks for.
            // Renaming the key would make files saved earlier read as older files.
            writer.SetVersion("AC_HotlinkSettingsComponent", mVersion);
            return base.Write(writer);
        }

        #region States

        /// <summary>
        /// In this state SolveInstance sets AdjustLevelDiffs to false and exposes all eight inputs.
        /// These include inputs for RelinkToWallOpenings and IgnoreTopFloorLinks, which
        /// KeepElevation fixes to true instead.
        /// </summary>
        private sealed class AdjustElevation : AC_SubComponent
        {
            public override string Description
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_Description; }
            }
            /// <summary>
            /// Each state has its own fixed Guid, distinct from the other state's Guid and from
            /// ComponentGuid.
            /// </summary>
            public override Guid Guid
            {
                get { return new Guid("{177575F3-1405-4EC2-812B-1194B2AB7CAC}"); }
            }
            public override System.Drawing.Bitmap Icon
            {
                get { return ImageResources.Settings_Hotlink_Adjust; }
            }
            public override string Name
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_Name; }
            }
            public override string NickName
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_AdjustElevation_NickName; }
            }

            /// <summary>
            /// Registration order sets the indices SolveInstance reads: 0 SkipNestedModules, 1
            /// Layer, 2 Id, 3 Rotation, 4 RotateFixedAngles, 5 Mirrored, 6 RelinkToWallOpenings, 7
            /// IgnoreTopFloorLinks. Reordering these calls would feed values into the wrong
            /// properties and break the cast of InputParams[3].
            /// </summary>
            public AdjustElevation(Guid parentGuid) : base(parentGuid)
            {
                // Every input is Optional, so the component still solves with any of them
                // unconnected. The matching property then keeps whatever value the new Hotlink
                // object starts with.
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_Description,
                    Optional = true
                });
                // Marked as an angle in degrees. SolveInstance checks UseDegrees at solve time
                // instead of assuming it, because the flag lives on the parameter and a
                // Grasshopper angle parameter can be switched between degrees and radians after
                // construction.
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam7_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam7_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam7_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam8_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam8_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam8_Description,
                    Optional = true
                });

                // This single output, at index 0, receives the settings object built in
                // SolveInstance.
                RegisterOutputParam(new Hotlink
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_Description
                });
            }

            /// <summary>
            /// Each call builds a new settings object, so nothing carries over between solutions.
            /// Only inputs for which GetData returns true overwrite a property.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Hotlink settings = new ArchiCAD.Model.Settings.Hotlink();

                // Fixed for this state, with no input able to override it.
                settings.AdjustLevelDiffs = false;

                GH_Boolean skipNestedModules = null;
                if (dataAccess.GetData(0, ref skipNestedModules))
                {
                    settings.SkipNestedModules = skipNestedModules.Value;
                }
                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                // The layer input arrives as a Ref wrapper, and its Value, not the wrapper, is
                // stored on the settings.
                if (dataAccess.GetData(1, ref layer))
                {
                    settings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(2, ref id))
                {
                    settings.Id = id.Value;
                }
                GH_Number rotation = null;
                if (dataAccess.GetData(3, ref rotation))
                {
                    // The cast assumes index 3 is the Param_Number registered in the constructor.
                    // With UseDegrees on, an input of 90 becomes RhinoMath.ToRadians(90), about
                    // 1.5708. With it off, the number is taken as radians unchanged.
                    double angle = ((Param_Number) InputParams[3]).UseDegrees
                        ? RhinoMath.ToRadians(rotation.Value)
                        : rotation.Value;
                    settings.Rotation = angle;
                }
                GH_Boolean rotateFixedAngles = null;
                if (dataAccess.GetData(4, ref rotateFixedAngles))
                {
                    settings.RotateFixedAngles = rotateFixedAngles.Value;
                }
                GH_Boolean mirrored = null;
                if (dataAccess.GetData(5, ref mirrored))
                {
                    settings.Mirrored = mirrored.Value;
                }
                GH_Boolean relinkToWallOpenings = null;
                if (dataAccess.GetData(6, ref relinkToWallOpenings))
                {
                    settings.RelinkToWallOpenings = relinkToWallOpenings.Value;
                }
                GH_Boolean ignoreTopFloorLinks = null;
                if (dataAccess.GetData(7, ref ignoreTopFloorLinks))
                {
                    // The stored flag follows the input: true at input 7 sets
                    // IgnoreTopFloorLinks to true, and false sets it to false. When the input is
                    // empty the property keeps whatever the new Hotlink object starts with.
                    settings.IgnoreTopFloorLinks = ignoreTopFloorLinks.Value;
                }

                // One settings object is written to output 0 per solve. Empty inputs show up only
                // through the object's starting values.
                dataAccess.SetData(0, settings);
            }
        }

        /// <summary>
        /// In this state SolveInstance sets AdjustLevelDiffs to true and registers six inputs.
        /// RelinkToWallOpenings and IgnoreTopFloorLinks get no inputs here and are always set to
        /// true.
        /// </summary>
        private sealed class KeepElevation : AC_SubComponent
        {
            public override string Description
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_Description; }
            }
            public override Guid Guid
            {
                get { return new Guid("{98C16FD6-0D93-4837-B9E2-8A595E8A9152}"); }
            }
            public override System.Drawing.Bitmap Icon
            {
                get { return ImageResources.Settings_Hotlink_Keep; }
            }
            public override string Name
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_Name; }
            }
            public override string NickName
            {
                get { return Resources.Resources.AC_Hotlink_Settings_Comp_KeepElevation_NickName; }
            }

            /// <summary>
            /// Inputs 0 to 5 are the same parameters in the same order as AdjustElevation's first
            /// six, so SolveInstance reads them with the same indices. This state has no index 6 or
            /// 7.
            /// </summary>
            public KeepElevation(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam1_Description,
                    Optional = true
                });
                RegisterInputParam(new PersistentParameters.Attributes.Layer
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam2_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_String
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam3_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Number
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam4_Description,
                    Optional = true,
                    AngleParameter = true,
                    UseDegrees = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam5_Description,
                    Optional = true
                });
                RegisterInputParam(new Param_Boolean
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_IParam6_Description,
                    Optional = true
                });

                // Same output as in AdjustElevation, so downstream wiring sees one Hotlink output
                // whichever state is active.
                RegisterOutputParam(new Hotlink
                {
                    Name = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_Name,
                    NickName = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_NickName,
                    Description = Resources.Resources.AC_Hotlink_Settings_Comp_OParam1_Description
                });
            }

            /// <summary>
            /// Handles inputs 0 to 5 exactly as AdjustElevation does. The results differ only in
            /// the three flags fixed here.
            /// </summary>
            public override void SolveInstance(IGH_DataAccess dataAccess)
            {
                ArchiCAD.Model.Settings.Hotlink settings = new ArchiCAD.Model.Settings.Hotlink();

                // Both flags are set before any input is read, and no input can change them
                // because none is registered for them.
                settings.AdjustLevelDiffs = true;
                settings.RelinkToWallOpenings = true;

                GH_Boolean skipNestedModules = null;
                if (dataAccess.GetData(0, ref skipNestedModules))
                {
                    settings.SkipNestedModules = skipNestedModules.Value;
                }
                Ref<ArchiCAD.Model.Attributes.Layer> layer = null;
                if (dataAccess.GetData(1, ref layer))
                {
                    settings.Layer = layer.Value;
                }
                GH_String id = null;
                if (dataAccess.GetData(2, ref id))
                {
                    settings.Id = id.Value;
                }
                GH_Number rotation = null;
                if (dataAccess.GetData(3, ref rotation))
                {
                    // Same conversion as in AdjustElevation. For example, 45 with UseDegrees on
                    // becomes about 0.7854 radians.
                    double angle = ((Param_Number)InputParams[3]).UseDegrees
                        ? RhinoMath.ToRadians(rotation.Value)
                        : rotation.Value;
                    settings.Rotation = angle;
                }
                GH_Boolean rotateFixedAngles = null;
                if (dataAccess.GetData(4, ref rotateFixedAngles))
                {
                    settings.RotateFixedAngles = rotateFixedAngles.Value;
                }
                GH_Boolean mirrored = null;
                if (dataAccess.GetData(5, ref mirrored))
                {
                    settings.Mirrored = mirrored.Value;
                }
                // Assigned after the inputs are read, but no input touches IgnoreTopFloorLinks, so
                // its position does not affect the result.
                settings.IgnoreTopFloorLinks = true;

                dataAccess.SetData(0, settings);
            }
        }


        #endregion
    }
}
