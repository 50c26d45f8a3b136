/*
 * Defines column settings subcategories, each tied to one combination of structure (profile or
 * circular here) and top and bottom end cut (horizontal, vertical or custom). Constructors
 * register the inputs a combination needs with explicit indices, CreateInstanceT builds the
 * default Column settings for that combination, and Guid gives each type a fixed identity.
 * AppendMenuItems builds three submenus, Structure, Top End Cut and Bottom End Cut, where picking
 * another entry calls NotifyStateChange with the sibling type that differs on that one axis. This
 * lets the user move through the grid of combinations one setting at a time, and the entry for the
 * current type is flagged with no handler.
 */
#region Imports

using ArchiCAD.Base;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        #region Subcategories

        #region Profile

        #region TopCustomCut_BottomHorizontalCut

        private sealed partial class SC_Profile_TopCustomCut_BottomHorizontalCut : SC_Profile
        {
            #region Overrides

            /// <summary>
            /// Builds the context menu for a profile column with a custom top cut and a horizontal
            /// bottom cut. Each submenu lists three options, and every option other than the
            /// current one switches to the sibling subcategory that differs from this one on that
            /// axis alone, so a single pick never changes two settings at once.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                // Menu_AppendItem returns the created item, and the children are added to its
                // DropDown; the braces that follow only group those calls for reading.
                var menuStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                {
                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                    {
                        // Passes the target subcategory type plus the resource text for the axis
                        // that changed, here the structure. The top and bottom cuts stay custom
                        // and horizontal, so Rectangular leads to
                        // SC_Rectangular_TopCustomCut_BottomHorizontalCut.
                        NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Circular, true, false);

                    // Profile is the current structure, so this entry gets no click handler and
                    // its final flag is true, while the switching entries pass false; selecting it
                    // has nothing to run.
                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                }

                var menuTopEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                {
                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                    {
                        // Only the top cut changes: horizontal gives
                        // SC_Profile_TopHorizontalCut_BottomHorizontalCut, keeping the profile
                        // structure and the horizontal bottom.
                        NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);

                    // Custom is the active top cut, so this is the flagged entry with no handler.
                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                }

                var menuBottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                {
                    // Horizontal is the active bottom cut, so here the flagged entry comes first.
                    // Entry order stays horizontal, vertical, custom in every cut submenu,
                    // whichever one is active.
                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                    {
                        // Custom bottom leads to SC_Profile_TopCustomCut_BottomCustomCut below,
                        // whose bottom Horizontal entry points back here, so the two menus form a
                        // round trip.
                        NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
                }
            }

            #endregion Overrides
        }

        #endregion TopCustomCut_BottomHorizontalCut

        #region TopCustomCut_BottomCustomCut

        /// <summary>
        /// Subcategory for a profile column with custom cuts at both ends. It adds the two custom
        /// cut inputs, builds default settings with both cut types set to Custom, and offers the
        /// same three-axis menu as its siblings.
        /// </summary>
        private sealed class SC_Profile_TopCustomCut_BottomCustomCut : SC_Profile
        {
            #region Construction

            /// <summary>
            /// Registers the two inputs that only custom ends need, the top one with index 4 and
            /// the bottom one with index 5. The SC_Profile base constructor runs before this body,
            /// so anything it registers is already in place.
            /// </summary>
            public SC_Profile_TopCustomCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.TopCustomCut, 4);
                RegisterInputParam(ParamFactory.BottomCustomCut, 5);
            }

            #endregion Construction

            #region Overrides

            /// <summary>
            /// Fixed identifier for this subcategory. A new Guid is parsed on every read, but the
            /// value never changes, and no two types in this file share one.
            /// </summary>
            public override Guid Guid => new Guid("{D7B0C27B-A280-4774-A29F-FB7078F573D8}");

            /// <summary>
            /// Default settings for this combination: profile structure with both cut types Custom.
            /// IsCircleBased is not assigned here, so it keeps whatever default Column gives it.
            /// </summary>
            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                return new Settings<Model.Settings.Column>(new Model.Settings.Column
                {
                    ColumnType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Custom,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Custom
                });
            }

            /// <summary>
            /// Same menu layout as the class above, with Profile, top Custom and bottom Custom
            /// flagged as current. Each other entry swaps one axis; for example, Circular goes to
            /// SC_Circular_TopCustomCut_BottomCustomCut and keeps both custom cuts.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                {
                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Circular, true, false);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                }

                var menuTopEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                {
                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                }

                var menuBottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                {
                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                    {
                        // Returns to SC_Profile_TopCustomCut_BottomHorizontalCut, the class
                        // defined above, keeping the custom top.
                        NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
                }
            }

            #endregion Overrides
        }

        #endregion TopCustomCut_BottomCustomCut

        #endregion Profile

        #region Circular

        /// <summary>
        /// Abstract base for the circular column subcategories. It supplies the inputs,
        /// description, name, nickname, icon and a base identifier shared by all cut combinations,
        /// while the concrete subclasses add the cut-specific parts.
        /// </summary>
        private abstract class SC_Circular : SC_Base
        {
            #region Construction

            /// <summary>
            /// Registers the five inputs every circular variant shares, with indices 0 to 4:
            /// building material, diameter, veneer material, veneer thickness and anchor position.
            /// Because this is the base constructor, these are in place before any subclass
            /// constructor adds cut-specific inputs.
            /// </summary>
            protected SC_Circular(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.BuildingMaterial, 0);
                RegisterInputParam(ParamFactory.Diameter, 1);
                RegisterInputParam(ParamFactory.VeneerMaterial, 2);
                RegisterInputParam(ParamFactory.VeneerThickness, 3);
                RegisterInputParam(ParamFactory.AnchorPosition, 4);
            }

            #endregion Construction

            #region Overrides

            public override string Description => Resources.Resources.AC_Column_Settings_Comp_Circular_Description;

            /// <summary>
            /// Each sealed subclass in this file overrides this with its own value, so this one
            /// only identifies a circular subclass that does not override it.
            /// </summary>
            public override Guid Guid => new Guid("{16EEACAC-5E06-40A8-A895-23C009227FBB}");

            public override Bitmap Icon => ImageResources.AC_Column_Settings_Comp_Circular_Icon;

            public override string Name => Resources.Resources.AC_Column_Settings_Comp_Circular_Name;

            public override string NickName => Resources.Resources.AC_Column_Settings_Comp_Circular_NickName;

            #endregion Overrides
        }

        #region TopVerticalCut_BottomVerticalCut

        /// <summary>
        /// Circular column with vertical cuts at both ends. It adds no inputs beyond the five from
        /// SC_Circular.
        /// </summary>
        private sealed class SC_Circular_TopVerticalCut_BottomVerticalCut : SC_Circular
        {
            #region Construction

            public SC_Circular_TopVerticalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid) { }

            #endregion Construction

            #region Overrides

            public override Guid Guid => new Guid("{4057E233-B9C9-45EF-84C3-ACC3AA6AE7A0}");

            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                // Circular columns use the basic structure type with IsCircleBased set to true
                // rather than a structure value of their own; both ends are Vertical here.
                return new Settings<Model.Settings.Column>(new Model.Settings.Column
                {
                    ColumnType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Menu for a circular column with vertical cuts at both ends, where Circular, top
            /// Vertical and bottom Vertical are the flagged entries. For example, top Horizontal
            /// leads to SC_Circular_TopHorizontalCut_BottomVerticalCut and keeps the vertical
            /// bottom.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                {
                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                    {
                        // Switching to Profile keeps both vertical cuts and moves to
                        // SC_Profile_TopVerticalCut_BottomVerticalCut.
                        NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                }

                var menuTopEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                {
                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);
                }

                var menuBottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                {
                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                    {
                        // Custom bottom leads to SC_Circular_TopVerticalCut_BottomCustomCut at the
                        // end of this region, the only circular subclass in this file that
                        // registers an extra input.
                        NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
                }
            }

            #endregion Overrides
        }

        #endregion TopVerticalCut_BottomVerticalCut

        #region TopVerticalCut_BottomHorizontalCut

        /// <summary>
        /// Circular column with a vertical top cut and a horizontal bottom cut. Like its
        /// vertical-vertical sibling, it relies only on the five shared circular inputs.
        /// </summary>
        private sealed class SC_Circular_TopVerticalCut_BottomHorizontalCut : SC_Circular
        {
            #region Construction

            public SC_Circular_TopVerticalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid) { }

            #endregion Construction

            #region Overrides

            public override Guid Guid => new Guid("{D7C86CD3-767D-4B95-834B-6881F7ED131E}");

            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                // Same basic-plus-IsCircleBased form as above, with the bottom Horizontal instead
                // of Vertical.
                return new Settings<Model.Settings.Column>(new Model.Settings.Column
                {
                    ColumnType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Menu for this combination, where Circular, top Vertical and bottom Horizontal are
            /// flagged. Top Horizontal goes to SC_Circular_TopHorizontalCut_BottomHorizontalCut and
            /// top Custom to SC_Circular_TopCustomCut_BottomHorizontalCut, both keeping the
            /// horizontal bottom.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                {
                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                    Menu_AppendItem(menuStructure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                    }, ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                }

                var menuTopEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                {
                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);

                    Menu_AppendItem(menuTopEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);
                }

                var menuBottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                {
                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                    {
                        // Bottom Vertical moves to SC_Circular_TopVerticalCut_BottomVerticalCut,
                        // whose bottom Horizontal entry leads back here.
                        NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                    Menu_AppendItem(menuBottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                    {
                        NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                    }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
                }
            }

            #endregion Overrides
        }

        #endregion TopVerticalCut_BottomHorizontalCut

        #region TopVerticalCut_BottomCustomCut

        private sealed partial class SC_Circular_TopVerticalCut_BottomCustomCut : SC_Circular
        {
            #region Construction

            /// <summary>
            /// Adds the bottom custom cut input with index 7, after the SC_Circular base
            /// constructor has already registered indices 0 to 4.
            /// </summary>
            public SC_Circular_TopVerticalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            #endregion Construction

            #region Overrides

            /// <summary>
            /// Fixed identifier, distinct from every other subcategory value in this file.
            /// </summary>
            public override Guid Guid => new Guid("{9D406FBB-8C7A-441E-8CE2-A656BD47BE97}");

            #endregion Overrides
        }

        #endregion TopVerticalCut_BottomCustomCut

        #endregion Circular

        #endregion
    }
}
