// ================================================================================================

using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;

// ================================================================================================

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        // ============================================================================================

        private sealed partial class SC_Profile_TopHorizontalCut_BottomVerticalCut : SC_Profile
        {
            // ----------------------------------------------------------------------------------------

            public override void
            AppendMenuItems(ToolStripDropDown menu)
            {
                // Builds the context menu for the state with a profile structure, a horizontal top
                // cut and a vertical bottom cut. It uses three submenus, one per setting:
                // structure, top end cut and bottom end cut. Menu_AppendItem returns the new
                // ToolStripMenuItem, and the choices for that setting are added to its DropDown.
                var structureMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // Each selectable entry passes NotifyStateChange two things: the state type to
                // switch to and a resource string naming the setting that changed. Only the
                // structure differs here, so choosing Rectangular leads to the rectangular state
                // that keeps both current cuts. The click's sender and event arguments are not
                // used.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Rectangular);
                // Circular follows the same pattern: the structure becomes circular, and the
                // current top and bottom cuts are carried over by choosing the type whose name
                // ends the same way.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Circular);
                // The entry for the current state gets no click handler and passes true, true as
                // Menu_AppendItem's enabled and checked flags, so it shows as ticked and clicking
                // it does nothing. Every submenu in this file has exactly one such entry.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                // The top-end-cut submenu is appended to the root menu after the structure
                // submenu, so the three groups appear in structure, top, bottom order.
                var topEndCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                // The top submenu marks Horizontal as the current cut. Its icons come from the
                // Settings_Beam start-cut image set, while the labels come from the column
                // resources.
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                // Switching the top cut to Vertical or Custom keeps the profile structure and the
                // vertical bottom cut, so only the top part of the target type name differs from
                // this state.
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);
                var bottomEndCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // In the bottom submenu, Horizontal and Custom lead to states that keep the
                // horizontal top cut. The resource passed is the bottom-end-cut label, so the
                // change is reported against that setting.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                // Vertical is the current bottom cut. Its icon comes from the end-cut image set,
                // matching the start-cut icons used in the top submenu.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                // Choosing Custom moves to the state whose constructor registers the
                // BottomCustomCut input at position 5.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        // ============================================================================================

        private sealed class SC_Profile_TopHorizontalCut_BottomHorizontalCut : SC_Profile
        {
            // ----------------------------------------------------------------------------------------

            public override Guid
            Guid => new Guid("{FE6F9BC3-CDAB-4431-936D-14319FB68407}");

            // ----------------------------------------------------------------------------------------

            public
            SC_Profile_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {}

            // ----------------------------------------------------------------------------------------

            protected override Settings<Column>
            CreateInstanceT()
                => new Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Profile,
                    TopCutType = Column.AC_Column_CutTypes.Horizontal,
                    BottomCutType = Column.AC_Column_CutTypes.Horizontal
                });

            // ----------------------------------------------------------------------------------------

            public override void
            AppendMenuItems(ToolStripDropDown menu)
            {
                // Uses the same three-submenu layout as the vertical-bottom state, with the
                // checked entries moved to Profile, top Horizontal and bottom Horizontal. Each
                // state class builds its own menu, so a new cut type must be added to every
                // state's submenu before any state can switch to it from its menu.
                var structureMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // Changing the structure from here keeps both horizontal cuts, so the targets are
                // the rectangular and circular types whose names end in
                // TopHorizontalCut_BottomHorizontalCut.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Rectangular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Circular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                // The top submenu repeats the pattern, with Horizontal as the checked, inert
                // entry.
                var topEndCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                // Top changes lead to profile states with a horizontal bottom cut, leaving that
                // bottom cut as it is.
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);
                // This submenu variable is named bottomEndCut rather than bottomEndCutMenu, but it
                // holds the same kind of ToolStripMenuItem and its DropDown is used the same way.
                var bottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                // Bottom changes keep the horizontal top. Choosing Vertical leads to
                // SC_Profile_TopHorizontalCut_BottomVerticalCut, whose menu in turn offers
                // Horizontal back to this state, so the two states switch to each other in one
                // click.
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
                // Custom leads to SC_Profile_TopHorizontalCut_BottomCustomCut, which adds the
                // BottomCustomCut input at position 5 in its constructor.
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        // ============================================================================================

        private sealed class SC_Profile_TopHorizontalCut_BottomCustomCut : SC_Profile
        {
            // ----------------------------------------------------------------------------------------

            public override Guid
            Guid => new Guid("{64DAA329-1AE7-4BF5-8645-A01F043FC79B}");

            // ----------------------------------------------------------------------------------------

            public
            SC_Profile_TopHorizontalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // The horizontal-bottom state's constructor registers nothing. This state instead
                // registers ParamFactory.BottomCustomCut as an input at position 5, while the
                // custom-top states in this file use position 4, so the two custom-cut inputs get
                // different positions. The call runs after base(parentGuid) has finished.
                RegisterInputParam(ParamFactory.BottomCustomCut, 5);
            }

            // ----------------------------------------------------------------------------------------

            protected override Settings<Column>
            CreateInstanceT()
                => new Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Profile,
                    TopCutType = Column.AC_Column_CutTypes.Horizontal,
                    BottomCutType = Column.AC_Column_CutTypes.Custom
                });

            // ----------------------------------------------------------------------------------------

            public override void
            AppendMenuItems(ToolStripDropDown menu)
            {
                // Builds the menu for the profile, horizontal-top, custom-bottom state. The
                // checked entries are Profile, top Horizontal and bottom Custom.
                var structureMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // Structure changes keep the custom bottom cut, so the rectangular and circular
                // targets are the types ending in TopHorizontalCut_BottomCustomCut.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Rectangular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Circular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                var topEndCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                // Switching the top cut leaves the custom bottom cut in place and leads to the
                // vertical-top or custom-top types that still end in BottomCustomCut.
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
                // Choosing Custom here leads to the state with custom cuts at both ends.
                GH_DocumentObject.Menu_AppendItem(topEndCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);
                var bottomEndCut = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Picking Horizontal or Vertical for the bottom leaves the custom bottom cut. Both
                // lead to states in this file whose constructors do not register BottomCustomCut.
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
                // Custom is the current bottom cut, so this entry is checked and has no handler.
                GH_DocumentObject.Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        // ============================================================================================

        private sealed class SC_Profile_TopCustomCut_BottomVerticalCut : SC_Profile
        {
            // ----------------------------------------------------------------------------------------

            public override Guid
            Guid => new Guid("{F75B98A8-1F66-4A29-AF41-7D0AB29354FE}");

            // ----------------------------------------------------------------------------------------

            public
            SC_Profile_TopCustomCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers ParamFactory.TopCustomCut as an input at position 4. It goes with the
                // custom top cut that CreateInstanceT sets, while the vertical bottom cut adds no
                // input in this constructor.
                RegisterInputParam(ParamFactory.TopCustomCut, 4);
            }

            // ----------------------------------------------------------------------------------------

            protected override Settings<Column>
            CreateInstanceT()
                => new Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Profile,
                    TopCutType = Column.AC_Column_CutTypes.Custom,
                    BottomCutType = Column.AC_Column_CutTypes.Vertical
                });

            // ----------------------------------------------------------------------------------------

            public override void
            AppendMenuItems(ToolStripDropDown menu)
            {
                // The checked entries here are Profile, top Custom and bottom Vertical. The
                // submenu variables are named topCutMenu and bottomCutMenu, but the layout matches
                // the other states.
                var structureMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // Structure switches keep the custom top cut and the vertical bottom cut, leading
                // to the rectangular and circular types ending in TopCustomCut_BottomVerticalCut.
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Rectangular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), ImageResources.Settings_Column_ContextMenu_Circular);
                GH_DocumentObject.Menu_AppendItem(structureMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Column_ContextMenu_Profile, true, true);
                var topCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                // Leaving the custom top cut leads to the horizontal-top or vertical-top type with
                // a vertical bottom. For Horizontal, that is the first state whose menu this file
                // builds.
                GH_DocumentObject.Menu_AppendItem(topCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal);
                GH_DocumentObject.Menu_AppendItem(topCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
                GH_DocumentObject.Menu_AppendItem(topCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                // The bottom submenu is built last, as in every other menu in this file.
                var bottomCutMenu = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Bottom changes keep the custom top cut. Horizontal leads to
                // SC_Profile_TopCustomCut_BottomHorizontalCut, defined below, and Custom leads to
                // the state with custom cuts at both ends.
                GH_DocumentObject.Menu_AppendItem(bottomCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                GH_DocumentObject.Menu_AppendItem(bottomCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                GH_DocumentObject.Menu_AppendItem(bottomCutMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        // ============================================================================================

        private sealed partial class SC_Profile_TopCustomCut_BottomHorizontalCut : SC_Profile
        {
            // ----------------------------------------------------------------------------------------

            public override Guid
            Guid => new Guid("{986F0EBC-A16B-48D9-BD70-643CFCE92437}");

            // ----------------------------------------------------------------------------------------

            public
            SC_Profile_TopCustomCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
                // Like the custom-top, vertical-bottom state, this registers
                // ParamFactory.TopCustomCut at position 4. The horizontal bottom cut set in
                // CreateInstanceT registers no input in this constructor.
                RegisterInputParam(ParamFactory.TopCustomCut, 4);
            }

            // ----------------------------------------------------------------------------------------

            protected override Settings<Column>
            CreateInstanceT()
                => new Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Profile,
                    TopCutType = Column.AC_Column_CutTypes.Custom,
                    BottomCutType = Column.AC_Column_CutTypes.Horizontal
                });
        }
    }
}
