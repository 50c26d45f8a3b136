/*
 * Defines Grasshopper components that hold ArchiCAD element settings for stairs, railings, zones,
 * splines and walls. Each one differs from its base class only in its labels, its icon, its
 * component Guid and the way it stores a version entry. Every component writes a version under its
 * own key and then calls the base Write, and its Read checks that entry's major number against the
 * values it accepts. The settings components read the base data first and check the version after
 * it, while the wall components check the version first and then call base.Read. A
 * NullReferenceException raised during the version check is swallowed, so the load goes on; any
 * other exception reaches the caller, including the NotSupportedException thrown for a major
 * number that is not listed.
 */
using System;
using System.Drawing;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Newtonsoft.Json;
using Rhino.Geometry;

namespace ArchiCAD.Components {
    //AC_SETTINGS COMPONENTS

    /// <summary>
    /// AC_StairSettings component is a Grasshopper component that allows you to set up stair settings in ArchiCAD software. 
    /// </summary>
    public sealed class AC_Stair_Settings : AC_SettingsComponent {
        /// <summary>
        /// Passes five resource strings to the base constructor: the name, the nickname, the
        /// description, then AC_ARCHICAD and AC_Settings. Renaming the component means editing the
        /// resource table, not this code.
        /// </summary>
        public AC_Stair_Settings()
          : base(
            Resources.Resources.AC_Stair_Settings_Comp_Name,
            Resources.Resources.AC_Stair_Settings_Comp_NickName,
            Resources.Resources.AC_Stair_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings) {
            // Write stores this value under "AC_StairSettingsComponent", and Read accepts only
            // major 1. If the major is raised here without a matching case in Read, this component
            // can no longer load its own saved data.
            mVersion = new GH_Version(1, 0, 0);
        }

        /// <summary>
        /// The icon comes from the shared ImageResources table, not from a file next to this class.
        /// </summary>
        protected override Bitmap Icon => ImageResources.Settings_Stair;

        /// <summary>
        /// Grasshopper matches saved components to their class by this Guid, so changing it stops
        /// existing definitions from loading into this class.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{888E0CA3-704E-4849-A80C-06919A411D03}");

        /// <summary>
        /// base.Read runs first, and a false result is returned at once, so the version entry is
        /// never inspected when the base data failed to load.
        /// </summary>
        public override bool Read(GH_IReader reader) {
            if(!base.Read(reader)) {
                return false;
            }
            try {
                // Reads the entry that Write stored under the same key; the two strings must stay
                // identical.
                GH_Version version = reader.GetVersion("AC_StairSettingsComponent");
                switch(version.major) {
                // Only the major number is compared, so 1.0.0 and 1.7.2 are both accepted.
                case 1:
                    break;
                default:
                    // NotSupportedException is not a NullReferenceException, so the catch below
                    // rethrows it and the load fails with an exception rather than a false result.
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                // This compares exact runtime types. Only a NullReferenceException is swallowed,
                // after which Read returns true as if the check had passed; the bare throw
                // rethrows everything else with its original stack trace.
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }

            // Reached when the base data loaded and the version check either passed or raised a
            // NullReferenceException.
            return true;
        }

        public override bool Write(GH_IWriter writer) {
            // The version entry is set before the base data is written, and the base result is
            // returned unchanged.
            writer.SetVersion("AC_StairSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// AC_RailingSettings component is a Grasshopper component that allows you to set up railing settings in ArchiCAD software.
    /// </summary>
    /// <remarks>
    /// This component is a part of Archicad_SettingsComponents.cs file
    /// </remarks>
    /// <seealso cref="AC_SettingsComponent"/>
    public sealed class AC_Railing_Settings : AC_SettingsComponent {
        public AC_Railing_Settings()
          : base(
            Resources.Resources.AC_Railing_Settings_Comp_Name,
            Resources.Resources.AC_Railing_Settings_Comp_NickName,
            Resources.Resources.AC_Railing_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings) {
            // This class writes 1.0.0, but Read accepts major 1 or 2, so a stored 2.x version
            // under this key also loads.
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Railing;

        public override Guid ComponentGuid => new Guid("{885D4396-FA15-406C-A15F-8185905C8DD7}");

        public override bool Read(GH_IReader reader) {
            if(!base.Read(reader)) {
                return false;
            }
            try {
                GH_Version version = reader.GetVersion("AC_RailingSettingsComponent");

                // Majors 1 and 2 lead to the same empty branch; 3 or higher throws.
                switch(version.major) {
                case 1:
                    break;
                case 2:
                    break;
                default:
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }

            return true;
        }

        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_RailingSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Represents version 1 of the AC_Zone_Settings component. This version is deprecated and may not have the latest features. Use AC_Zone_Settings instead.
    /// </summary>
    [Obsolete]
    public sealed class AC_Zone_Settings_V1 : AC_SettingsComponent {
        /// <summary>
        /// Uses the same resource strings as AC_Zone_Settings, so both show the same name on the
        /// canvas and are told apart only by Guid and version.
        /// </summary>
        public AC_Zone_Settings_V1() : base(
          Resources.Resources.AC_Zone_Settings_Comp_Name,
          Resources.Resources.AC_Zone_Settings_Comp_NickName,
          Resources.Resources.AC_Zone_Settings_Comp_Description,
          Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings) {
            // Written under "AC_ZoneSettingsComponent", the same key AC_Zone_Settings uses with
            // 2.0.0. This class accepts only major 1, so 2.x data under this key throws here.
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Zone;

        public override Guid ComponentGuid => new Guid("{A8ABF4D4-AC58-4EDB-B4D8-386169D60CF7}");

        public override bool Read(GH_IReader reader) {
            if(!base.Read(reader)) {
                return false;
            }
            try {
                GH_Version version = reader.GetVersion("AC_ZoneSettingsComponent");

                // Major 1 is the only accepted case, and it is also the version this class writes,
                // so every successful load of its own data rewrites the parameter labels below.
                switch(version.major) {
                case 1:
                    // Re-applies the labels from the current resources after base.Read has
                    // restored the parameters. The slot order differs from the resource numbering:
                    // slot 0 takes IParam3, slots 1 and 2 take IParam1 and IParam2, and slots 3 to
                    // 5 take IParam4 to IParam6. At least 9 inputs are needed; with fewer, the
                    // list indexer throws ArgumentOutOfRangeException, which the catch rethrows.
                    Params.Input[0].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Name;
                    // When CentralSettings.CanvasFullNames is true, the nickname is set to the
                    // full name; otherwise it gets the short nickname resource. The setting is
                    // read at load time.
                    Params.Input[0].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam3_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam3_NickName;
                    Params.Input[0].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam3_Description;

                    Params.Input[1].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Name;
                    Params.Input[1].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam1_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam1_NickName;
                    Params.Input[1].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam1_Description;

                    Params.Input[2].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Name;
                    Params.Input[2].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam2_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam2_NickName;
                    Params.Input[2].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam2_Description;

                    Params.Input[3].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Name;
                    Params.Input[3].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam4_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam4_NickName;
                    Params.Input[3].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam4_Description;

                    Params.Input[4].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Name;
                    Params.Input[4].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam5_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam5_NickName;
                    Params.Input[4].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam5_Description;

                    Params.Input[5].Name = Resources.Resources.AC_Zone_Settings_Comp_IParam6_Name;
                    Params.Input[5].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_IParam6_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_IParam6_NickName;
                    Params.Input[5].Description = Resources.Resources.AC_Zone_Settings_Comp_IParam6_Description;

                    // Slots 6 to 8 take their names and nicknames from the shared AC_Settings_Comp
                    // resources. Slots 6 and 7 use zone-specific descriptions, while slot 8 uses
                    // the shared property-settings description.
                    Params.Input[6].Name = Resources.Resources.AC_Settings_Comp_ID_Name;
                    Params.Input[6].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Settings_Comp_ID_Name
                      : Resources.Resources.AC_Settings_Comp_ID_NickName;
                    Params.Input[6].Description = Resources.Resources.AC_Zone_Settings_Comp_ID_Description;

                    Params.Input[7].Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name;
                    Params.Input[7].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name
                      : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
                    Params.Input[7].Description = Resources.Resources.AC_Zone_Settings_Comp_RenovationStatus_Description;

                    Params.Input[8].Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name;
                    Params.Input[8].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name
                      : Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName;
                    Params.Input[8].Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description;

                    // Only output 0 is relabelled; any further outputs keep what base.Read
                    // restored. At least one output must exist, or the indexer throws.
                    Params.Output[0].Name = Resources.Resources.AC_Zone_Settings_Comp_OParam1_Name;
                    Params.Output[0].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Zone_Settings_Comp_OParam1_Name
                      : Resources.Resources.AC_Zone_Settings_Comp_OParam1_NickName;
                    Params.Output[0].Description = Resources.Resources.AC_Zone_Settings_Comp_OParam1_Description;
                    break;
                default:
                    // Any major other than 1 ends the load through the rethrow in the catch below.
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }
            return true;
        }

        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_ZoneSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// AC_Zone_Settings component for setting up the properties of a zone in ArchiCAD.
    /// </summary>
    public sealed class AC_Zone_Settings : AC_SettingsComponent {
        public AC_Zone_Settings() : base(
          Resources.Resources.AC_Zone_Settings_Comp_Name,
          Resources.Resources.AC_Zone_Settings_Comp_NickName,
          Resources.Resources.AC_Zone_Settings_Comp_Description,
          Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings) {
            // Version 2.0.0 is written under the key shared with AC_Zone_Settings_V1.
            mVersion = new GH_Version(2, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Zone;

        public override Guid ComponentGuid => new Guid("{8E88B19E-83F5-4E1D-9D29-8958EE930BE8}");

        public override bool Read(GH_IReader reader) {
            if(!base.Read(reader)) {
                return false;
            }
            try {
                GH_Version version = reader.GetVersion("AC_ZoneSettingsComponent");

                // Majors 1 and 2 are both accepted with no relabelling, unlike the version 1
                // class, so 1.x data keeps the labels that base.Read restored.
                switch(version.major) {
                case 1:
                    break;
                case 2:
                    break;
                default:
                    // A major of 3 or higher is rejected here and rethrown by the catch.
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }

            return true;
        }

        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_ZoneSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// AC_Spline_Settings component is part of the AC_Connection plugin and allows the user to set spline settings within ArchiCAD.
    /// </summary>
    public sealed class AC_Spline_Settings : AC_SettingsComponent {
        public AC_Spline_Settings()
          : base(
            Resources.Resources.AC_Spline_Settings_Comp_Name,
            Resources.Resources.AC_Spline_Settings_Comp_NickName,
            Resources.Resources.AC_Spline_Settings_Comp_Description,
            Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings) {
            // This class writes 1.0.0 and Read relabels on major 1, so loading its own data always
            // re-applies the labels from resources.
            mVersion = new GH_Version(1, 0, 0);
        }

        protected override Bitmap Icon => ImageResources.Settings_Spline;

        public override Guid ComponentGuid => new Guid("{74056B98-78F9-4525-AF3D-50CFCA783BFA}");

        public override bool Read(GH_IReader reader) {
            if(!base.Read(reader)) {
                return false;
            }
            try {
                // The key must match the one used in Write.
                GH_Version version = reader.GetVersion("AC_SplineSettingsComponent");
                switch(version.major) {
                case 1:
                    // Inputs 0 to 4 take IParam1 to IParam5 in order, unlike the zone version 1
                    // mapping. At least 7 inputs and 1 output must exist, or
                    // ArgumentOutOfRangeException escapes through the rethrow.
                    Params.Input[0].Name = Resources.Resources.AC_Spline_Settings_Comp_IParam1_Name;
                    Params.Input[0].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_IParam1_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_IParam1_NickName;
                    Params.Input[0].Description = Resources.Resources.AC_Spline_Settings_Comp_IParam1_Description;

                    Params.Input[1].Name = Resources.Resources.AC_Spline_Settings_Comp_IParam2_Name;
                    Params.Input[1].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_IParam2_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_IParam2_NickName;
                    Params.Input[1].Description = Resources.Resources.AC_Spline_Settings_Comp_IParam2_Description;

                    Params.Input[2].Name = Resources.Resources.AC_Spline_Settings_Comp_IParam3_Name;
                    Params.Input[2].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_IParam3_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_IParam3_NickName;
                    Params.Input[2].Description = Resources.Resources.AC_Spline_Settings_Comp_IParam3_Description;

                    Params.Input[3].Name = Resources.Resources.AC_Spline_Settings_Comp_IParam4_Name;
                    Params.Input[3].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_IParam4_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_IParam4_NickName;
                    Params.Input[3].Description = Resources.Resources.AC_Spline_Settings_Comp_IParam4_Description;

                    Params.Input[4].Name = Resources.Resources.AC_Spline_Settings_Comp_IParam5_Name;
                    Params.Input[4].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_IParam5_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_IParam5_NickName;
                    Params.Input[4].Description = Resources.Resources.AC_Spline_Settings_Comp_IParam5_Description;

                    // Slots 5 and 6 take shared line-category and renovation-status names with
                    // spline-specific descriptions.
                    Params.Input[5].Name = Resources.Resources.AC_Settings_Comp_LineCategory_Name;
                    Params.Input[5].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Settings_Comp_LineCategory_Name
                      : Resources.Resources.AC_Settings_Comp_LineCategory_NickName;
                    Params.Input[5].Description = Resources.Resources.AC_Spline_Settings_Comp_LineCategory_Description;

                    Params.Input[6].Name = Resources.Resources.AC_Settings_Comp_RenovationStatus_Name;
                    Params.Input[6].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Settings_Comp_RenovationStatus_Name
                      : Resources.Resources.AC_Settings_Comp_RenovationStatus_NickName;
                    Params.Input[6].Description = Resources.Resources.AC_Spline_Settings_Comp_RenovationStatus_Description;

                    // Only the single output is relabelled, following the same full-name rule as
                    // the inputs.
                    Params.Output[0].Name = Resources.Resources.AC_Spline_Settings_Comp_OParam1_Name;
                    Params.Output[0].NickName = CentralSettings.CanvasFullNames
                      ? Resources.Resources.AC_Spline_Settings_Comp_OParam1_Name
                      : Resources.Resources.AC_Spline_Settings_Comp_OParam1_NickName;
                    Params.Output[0].Description = Resources.Resources.AC_Spline_Settings_Comp_OParam1_Description;
                    break;
                default:
                    // Any major other than 1 throws and is rethrown by the catch.
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }
            return true;
        }

        public override bool Write(GH_IWriter writer) {
            writer.SetVersion("AC_SplineSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }

    /// <summary>
    /// Sets the ArchiCAD Wall settings in one component
    /// </summary>
    /// <remarks>
    /// This class derives from <see cref="AC_StructuralSettingsComponent"/> class.
    /// </remarks>
    [Obsolete]
    public sealed class AC_Wall_Settings_V1 : AC_StructuralSettingsComponent {
        /// <summary>
        /// No constructor is declared here, so the name, category and mVersion come entirely from
        /// AC_StructuralSettingsComponent.
        /// </summary>
        protected override Bitmap Icon => ImageResources.Settings_Wall_General;

        /// <summary>
        /// This Guid is distinct from AC_Wall_Settings, so saved instances of either class load
        /// only into that class.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{52085776-E5C7-4F82-8E94-D8BC79BC851B}");

        /// <summary>
        /// The order is reversed from the settings components: the version is checked before
        /// base.Read. An unsupported major therefore throws before any base data is read, while a
        /// NullReferenceException skips straight to base.Read.
        /// </summary>
        public override bool Read(GH_IReader reader) {
            try {
                GH_Version version = reader.GetVersion("AC_WallSettingsComponent");
                // Only major 1 is accepted; minor and revision are ignored.
                switch(version.major) {
                case 1:
                    break;
                default:
                    throw new NotSupportedException();
                }
            } catch(Exception e) {
                if(e.GetType() != typeof(NullReferenceException)) {
                    //Exception handling for backwards compatibility
                    throw;
                }
            }
            // The base result decides the return value, so a failed base load reports false even
            // after a passing version check.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // mVersion is not assigned in this class, so the value written is whatever the base
            // type holds.
            writer.SetVersion("AC_WallSettingsComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// A nested sub-component whose description, name, nickname and icon all come from
        /// resources. Its Guid differs from the same-named type in AC_Wall_Settings, so the two
        /// sets have separate identities.
        /// </summary>
        private sealed class BasicSlanted : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_Description;

            public override Guid Guid => new Guid("{B9619238-DA85-43AB-B0CA-DE2123F4DE1F}");

            /// <summary>
            /// Both basic variants share the Settings_Wall_Basic icon, and only their resource
            /// texts and Guids tell them apart.
            /// </summary>
            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_NickName;
        }

        /// <summary>
        /// Same resource texts as BasicSlanted's sibling in AC_Wall_Settings, but with its own
        /// Guid.
        /// </summary>
        private sealed class BasicTrapezoid : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_Description;

            public override Guid Guid => new Guid("{55EA42C8-561B-45CD-B17B-9C00A0EB32FD}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_NickName;
        }

        /// <summary>
        /// The composite variants share the Settings_Wall_Composite icon.
        /// </summary>
        private sealed class CompositeSlanted : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_Description;

            public override Guid Guid => new Guid("{3A4DB8A8-4620-4CB6-8738-C132B7A6E38C}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_NickName;
        }

        /// <summary>
        /// Unlike the sealed siblings above, this type is declared without sealed, so it can be
        /// derived from inside the enclosing class.
        /// </summary>
        private class CompositeTrapezoid : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_Description;

            public override Guid Guid => new Guid("{BD466419-381A-4B20-9593-0AF5D0D5ABF0}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_NickName;
        }

        /// <summary>
        /// The profile variant has its own Settings_Wall_Profile icon and is not sealed either.
        /// </summary>
        private class Profile : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_Profile_Description;

            public override Guid Guid => new Guid("{1E172F6B-7A5F-47BC-A915-BB62533EB818}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Profile;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_Profile_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_Profile_NickName;
        }
    }

    /// <summary>
    /// Represents the ArchiCAD Wall settings in a single component.
    /// </summary>
    public sealed class AC_Wall_Settings : AC_StructuralSettingsComponent {
        protected override Bitmap Icon => ImageResources.Settings_Wall_General;

        /// <summary>
        /// The Guid differs from AC_Wall_Settings_V1 even though both write the same version key.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{97889B6F-5EAB-4EE9-A243-4E87862AA1ED}");

        /// <summary>
        /// The version is read and discarded, with no major check, so any stored version loads.
        /// Only NullReferenceException is caught; any other exception from GetVersion escapes
        /// before base.Read runs.
        /// </summary>
        public override bool Read(GH_IReader reader) {
            try {
                reader.GetVersion("AC_WallSettingsComponent");
            } catch(NullReferenceException) {
                //Exception handling for backwards compatibility
            }
            // The base result is returned as is, so this class adds no failure case of its own
            // beyond exceptions.
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer) {
            // Uses the same key as AC_Wall_Settings_V1. Because this class never inspects the
            // major, changing mVersion in the base does not break its own loading.
            writer.SetVersion("AC_WallSettingsComponent", mVersion);
            return base.Write(writer);
        }

        /// <summary>
        /// Same texts and icon as the version 1 nested type, but with a new Guid, so the two are
        /// not interchangeable by identity.
        /// </summary>
        private sealed class BasicSlanted : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_Description;

            public override Guid Guid => new Guid("{073007CC-316E-4F04-B1E5-375B4FDD53A1}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_BasicSlanted_NickName;
        }

        /// <summary>
        /// Shares the basic icon with BasicSlanted; the trapezoid texts and Guid separate it.
        /// </summary>
        private sealed class BasicTrapezoid : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_Description;

            public override Guid Guid => new Guid("{B8FB9968-A792-4649-AF29-CCAEBC624C04}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Basic;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_BasicTrapezoid_NickName;
        }

        /// <summary>
        /// Shares the composite icon with CompositeTrapezoid below.
        /// </summary>
        private sealed class CompositeSlanted : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_Description;

            public override Guid Guid => new Guid("{E4A2DDD4-145E-42E6-8E4F-1F1C98300877}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_CompositeSlanted_NickName;
        }

        /// <summary>
        /// Not sealed, matching its counterpart in AC_Wall_Settings_V1.
        /// </summary>
        private class CompositeTrapezoid : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_Description;

            public override Guid Guid => new Guid("{DBD842F6-9E0B-4C98-89FF-BCCDE4F0DF4E}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Composite;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_CompositeTrapezoid_NickName;
        }

        /// <summary>
        /// The profile sub-component here mirrors the version 1 one, with only the Guid changed.
        /// </summary>
        private class Profile : AC_SubComponent {
            public override string Description => Resources.Resources.AC_Wall_Settings_Comp_Profile_Description;

            public override Guid Guid => new Guid("{C11D6977-D8BE-4B52-81DF-BEC7C8B8E6B5}");

            public override Bitmap Icon => ImageResources.Settings_Wall_Profile;

            public override string Name => Resources.Resources.AC_Wall_Settings_Comp_Profile_Name;

            public override string NickName => Resources.Resources.AC_Wall_Settings_Comp_Profile_NickName;
        }
    }

}
