/*
 * Builds the profile-structure variants of the column settings subcomponents. Each sealed variant
 * creates a Settings<Column> preset with ColumnType set to AC_Profile and with fixed top and
 * bottom cut types, and most of them also build a context menu for moving to a sibling variant.
 * The abstract SC_Profile constructor registers the profile, depth and width inputs at indices 0
 * to 2 before any variant's constructor body runs, so a variant can only add inputs after them.
 * ParamFactory adds a property-settings input, whose setter copies the incoming value into the
 * settings object, and a column settings output that has no setter. In the menus built here, the
 * entry for the current variant is shown checked with no click handler, and every other entry
 * gives NotifyStateChange the sibling type that differs only in the aspect that submenu covers.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using ArchiCAD.Types;
using ArchiCAD.Model.Settings;
using ArchiCAD.Base;
using ArchiCAD.PersistentParams;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        private abstract partial class SC_Base : AC_SubComponent<Settings<Column>>
        {
            #region Parameters

            protected static partial class ParamFactory
            {
                /// <summary>
                /// This property is expression-bodied, so every read builds a new parameter
                /// descriptor and calls CreateParameter again; callers get a new ISC_Parameter each
                /// time, never a shared instance. Optional = true marks the input as not required.
                /// </summary>
                public static ISC_Parameter PropertySettings => CreateParameter<AC_PropertySettings>(new PersistentParams.AC_Property_Settings
                {
                    Name = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Name,
                    NickName = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_NickName,
                    Description = Resources.Resources.AC_Settings_Comp_PropertySettings_IParam_Description,
                    Optional = true
                }, (sObj, value) =>
                {
                    // The setter unwraps the incoming value through .Value and assigns it to
                    // PropertySettings on the Column settings held by sObj, overwriting whatever
                    // was stored there before.
                    sObj.Value.PropertySettings = value.Value;
                });

                /// <summary>
                /// Because the setter is null, this parameter writes nothing back into the settings
                /// object; it only describes the column settings output.
                /// </summary>
                public static ISC_Parameter Output => CreateParameter<Settings<Column>>(new PersistentParameters.Settings.Column
                {
                    Name = Resources.Resources.AC_Column_Settings_Comp_OParam_Settings_Name,
                    NickName = Resources.Resources.AC_Column_Settings_Comp_OParam_Settings_NickName,
                    Description = Resources.Resources.AC_Column_Settings_Comp_OParam_Settings_Description
                }, null);
            }

            #endregion Parameters
        }

        #region Subcomponents
        #region Profile

        /// <summary>
        /// Shared base for the profile variants. It supplies the profile metadata and the three
        /// common inputs, while each sealed subclass overrides Guid and CreateInstanceT to fix one
        /// combination of top and bottom cuts.
        /// </summary>
        private abstract class SC_Profile : SC_Base
        {
            #region Metadata

            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Profile_Description;
            /// <summary>
            /// Every variant in this file overrides Guid with its own constant, so this value is
            /// not the one those variants report.
            /// </summary>
            public override Guid Guid => new Guid("39F7AEC9-41E2-49F2-B5B1-BD2032066E9E");
            public override System.Drawing.Bitmap Icon => Resources.ImageResources.AC_Column_Settings_Comp_Profile_Icon;
            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Profile_Name;
            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Profile_NickName;

            #endregion Metadata

            #region Constructor

            /// <summary>
            /// parentGuid goes straight to the base. The registrations below run after the base
            /// constructor has finished, and the index given to each input fixes its slot: 0
            /// profile, 1 depth, 2 width.
            /// </summary>
            public SC_Profile(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.Profile, 0);
                RegisterInputParam(ParamFactory.Depth, 1);
                RegisterInputParam(ParamFactory.Width, 2);
            }

            #endregion Constructor
        }

        /// <summary>
        /// Variant with vertical cuts at both ends. It registers no inputs beyond the three shared
        /// ones.
        /// </summary>
        private sealed class SC_Profile_TopVerticalCut_BottomVerticalCut : SC_Profile
        {
            #region Metadata

            /// <summary>
            /// A constant that differs from the Guid of each other variant in this file, so this
            /// combination can be told apart from its siblings.
            /// </summary>
            public override Guid Guid => new Guid("{0CA876E1-D4A7-4E00-B07F-95DF9675669D}");

            #endregion Metadata

            #region Constructor

            public SC_Profile_TopVerticalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            #endregion Constructor

            /// <summary>
            /// Builds a new preset on every call. Only ColumnType and the two cut types are set
            /// here; every other Column member keeps the value that Column's own initialisation
            /// gives it.
            /// </summary>
            protected override Settings<Column> CreateInstanceT()
            {
                return new Settings<Column>(
                    new Column
                    {
                        ColumnType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Column.AC_Column_CutTypes.Vertical,
                        BottomCutType = Column.AC_Column_CutTypes.Vertical
                    }
                );
            }

            #region ContextMenu

            /// <summary>
            /// Builds three submenus: structure, top end cut and bottom end cut. For example,
            /// choosing Circular here passes SC_Circular_TopVerticalCut_BottomVerticalCut, which
            /// keeps both vertical cuts and changes only the structure.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // The arguments to Grasshopper's Menu_AppendItem are the target dropdown, the
                // text, the click handler, the icon, enabled and checked; passing true, false
                // gives an enabled, unchecked entry.
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false
                );
                // The Profile entry matches this class, so it is checked and has no handler;
                // clicking it requests no state change.
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    true
                );

                // The top end cut choices keep the bottom cut vertical. Horizontal leads to
                // SC_Profile_TopHorizontalCut_BottomVerticalCut, and custom leads to
                // SC_Profile_TopCustomCut_BottomVerticalCut.
                ToolStripMenuItem topEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    false
                );
                // Vertical is the current top cut, so this entry is checked and has no handler.
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true
                );
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false
                );

                // The bottom end cut choices keep the top cut vertical and the structure as
                // profile; only the bottom part of the target type name changes.
                ToolStripMenuItem bottomEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    false
                );
                // Vertical is the current bottom cut, so this entry is checked and has no handler.
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    true
                );
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    false
                );
            }

            #endregion ContextMenu
        }

        /// <summary>
        /// Variant with a vertical top cut and a horizontal bottom cut. Like the both-vertical
        /// variant, it adds no inputs of its own.
        /// </summary>
        private sealed class SC_Profile_TopVerticalCut_BottomHorizontalCut : SC_Profile
        {
            #region Metadata

            /// <summary>
            /// A constant that differs from the Guid of each other variant in this file.
            /// </summary>
            public override Guid Guid => new Guid("{D64BA8E0-6FAF-4986-8EF5-9E6A7DB75978}");

            #endregion Metadata

            #region Constructor

            /// <summary>
            /// The body is empty, so this variant has only the profile, depth and width inputs
            /// registered by SC_Profile.
            /// </summary>
            public SC_Profile_TopVerticalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            #endregion Constructor

            /// <summary>
            /// Follows the same preset pattern as the both-vertical variant and differs only in
            /// BottomCutType, which is Horizontal here.
            /// </summary>
            protected override Settings<Column> CreateInstanceT()
            {
                return new Settings<Column>(
                    new Column
                    {
                        ColumnType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Column.AC_Column_CutTypes.Vertical,
                        BottomCutType = Column.AC_Column_CutTypes.Horizontal
                    }
                );
            }

            #region ContextMenu

            /// <summary>
            /// Uses the same layout as the both-vertical menu, but every target type carries
            /// BottomHorizontalCut, so changing the structure or the top cut keeps the horizontal
            /// bottom cut. For example, Rectangular leads to
            /// SC_Rectangular_TopVerticalCut_BottomHorizontalCut.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false
                );
                // Profile is the current structure, so this entry is checked and has no handler.
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    true
                );

                // The top cut choices here lead to the TopHorizontalCut and TopCustomCut variants
                // that still end in BottomHorizontalCut; the vertical entry is the checked one.
                ToolStripMenuItem topEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true
                );
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false
                );

                ToolStripMenuItem bottomEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Horizontal is now the current bottom cut, so this entry is the checked one. The
                // vertical entry below becomes the link back to
                // SC_Profile_TopVerticalCut_BottomVerticalCut.
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    true
                );
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    false
                );
                // Custom is reached from here with the top cut left vertical, leading to
                // SC_Profile_TopVerticalCut_BottomCustomCut, which adds the bottom custom cut
                // input.
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    false
                );
            }

            #endregion ContextMenu
        }

        /// <summary>
        /// Variant with a vertical top cut and a custom bottom cut. It is the only variant in this
        /// file that registers an extra input.
        /// </summary>
        private sealed class SC_Profile_TopVerticalCut_BottomCustomCut : SC_Profile
        {
            #region Metadata

            /// <summary>
            /// A constant that differs from the Guid of each other variant in this file.
            /// </summary>
            public override Guid Guid => new Guid("{27BB25C6-C623-41D6-9638-BA5BEE04A88D}");

            #endregion Metadata

            #region Constructor

            public SC_Profile_TopVerticalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Indices 0 to 2 are already registered by the base constructor when this runs.
                // The bottom custom cut input is placed after them, at index 5.
                RegisterInputParam(ParamFactory.BottomCustomCut, 5);
            }

            #endregion Constructor

            /// <summary>
            /// BottomCutType = Custom goes together with the extra input that the constructor
            /// registers.
            /// </summary>
            protected override Settings<Column> CreateInstanceT()
            {
                return new Settings<Column>(
                    new Column
                    {
                        ColumnType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Column.AC_Column_CutTypes.Vertical,
                        BottomCutType = Column.AC_Column_CutTypes.Custom
                    }
                );
            }

            #region ContextMenu

            /// <summary>
            /// The structure and top cut entries keep BottomCustomCut in their target type names.
            /// Only the bottom end cut submenu leads to variants without the custom bottom cut, and
            /// so without its extra input.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    structureMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    true
                );

                // Changing the top cut keeps the custom bottom cut. For example, Horizontal leads
                // to SC_Profile_TopHorizontalCut_BottomCustomCut.
                ToolStripMenuItem topEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true
                );
                Menu_AppendItem
                (
                    topEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false
                );

                // Both non-custom bottom entries have handlers here, because the current bottom
                // cut is the custom one, which is checked below.
                ToolStripMenuItem bottomEndCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    false
                );
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    false
                );
                // Custom is the current bottom cut, so this entry is checked and has no handler.
                Menu_AppendItem
                (
                    bottomEndCutMenu.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    true
                );
            }
            #endregion ContextMenu
        }

        private sealed partial class SC_Profile_TopHorizontalCut_BottomVerticalCut : SC_Profile
        {
            #region Metadata

            /// <summary>
            /// A constant that differs from the Guid of each other variant in this file.
            /// </summary>
            public override Guid Guid => new Guid("{67467838-BAD3-4D7F-BCA0-17AD638D557C}");

            #endregion Metadata

            #region Constructor

            /// <summary>
            /// The body is empty, so only the three shared inputs from SC_Profile are registered.
            /// </summary>
            public SC_Profile_TopHorizontalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            #endregion Constructor

            /// <summary>
            /// Mirrors the top-vertical, bottom-horizontal preset with the two ends swapped:
            /// TopCutType is Horizontal and BottomCutType is Vertical.
            /// </summary>
            protected override Settings<Column> CreateInstanceT()
            {
                return new Settings<Column>(
                    new Column
                    {
                        ColumnType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Column.AC_Column_CutTypes.Horizontal,
                        BottomCutType = Column.AC_Column_CutTypes.Vertical
                    }
                );
            }
        }
        #endregion Profile
        #endregion Subcomponents
    }
}
