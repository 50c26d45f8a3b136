/*
 * Defines circular-column setting states of the AC_Column_Settings component, one nested class per
 * combination of top and bottom end cut. A state builds its default Column settings in
 * CreateInstanceT: ColumnType AC_Basic, IsCircleBased true, and its own top and bottom cut types.
 * In AppendMenuItems it builds a context menu with three submenus: structure, top end cut and
 * bottom end cut. In these menus the item matching the current state is checked and has no click
 * handler, while the other items call NotifyStateChange with the class for the new combination and
 * the label of the group that changed. The horizontal-top state with a custom bottom cut, and the
 * custom-top state, register the matching custom-cut input in their constructors.
 */
using System;
using System.Windows.Forms;
using ArchiCAD.Model.Settings;
using Grasshopper.GUI;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        sealed partial class SC_Circular_TopVerticalCut_BottomCustomCut : AC_Column_Settings.SC_Circular
        {
            /// <summary>
            /// Builds the settings this state stands for: a basic circular column with a vertical
            /// top cut and a custom bottom cut. These two cut types must agree with the items
            /// checked in AppendMenuItems, or the menu will show a different state than the one the
            /// settings produce.
            /// </summary>
            protected override Types.Settings<ArchiCAD.Model.Settings.Column> CreateInstanceT()
            {
                return new Types.Settings<ArchiCAD.Model.Settings.Column>(new ArchiCAD.Model.Settings.Column() { ColumnType = Base.AC_Elem_Structure.AC_Basic, TopCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical, BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Custom, IsCircleBased = true });
            }

            /// <summary>
            /// Builds the menu from scratch for this state. Items are appended under each parent in
            /// a fixed order (rectangular, circular, profile; then horizontal, vertical, custom),
            /// and that is the order the user sees.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                // Menu_AppendItem returns the item it creates, and the structure choices go into
                // that item's DropDown. The null click handler means this parent item only opens
                // its submenu.
                ToolStripMenuItem tool_Structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                // A structure switch keeps both cut types and changes only the shape, so
                // Rectangular leads to SC_Rectangular_TopVerticalCut_BottomCustomCut. The sender
                // and event arguments (s, a) are ignored.
                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    // The second argument is the Structure label, shared by all structure items.
                    // The top-cut items pass TopEndCut and the bottom-cut items pass BottomEndCut.
                    NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                // This is the current structure. It has no handler, and the last of the two
                // booleans (Grasshopper's enabled and checked flags) is true, so it shows as
                // checked and clicking it does nothing.
                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                //Top Section
                ToolStripMenuItem tool_TopCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Top-cut choices keep the circular shape and the custom bottom cut. Picking
                // Horizontal therefore leads to SC_Circular_TopHorizontalCut_BottomCustomCut.
                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);

                // Vertical is this state's top cut, so it is checked and has no handler.
                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);


                //Bottom Section
                ToolStripMenuItem tool_BottomCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                // Bottom-cut choices keep the vertical top cut, so Horizontal here leads to the
                // Vertical/Horizontal state under the BottomEndCut label.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                // Custom is the current bottom cut: checked, no handler.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// Circular state with both ends cut horizontally. Its constructor registers no custom-cut
        /// input.
        /// </summary>
        sealed class SC_Circular_TopHorizontalCut_BottomHorizontalCut : AC_Column_Settings.SC_Circular
        {
            public override Guid Guid
            {
                get
                {
                    // A new Guid is parsed from the same literal on every access, so the value is
                    // fixed for the class even though no instance is kept.
                    return new Guid("{4ED4A65A-D6A5-43A6-AA0E-605AF30E8956}");
                }
            }

            /// <summary>
            /// parentGuid is passed straight to the SC_Circular base, and no extra input is
            /// registered.
            /// </summary>
            public SC_Circular_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid) { }

            protected override Types.Settings<ArchiCAD.Model.Settings.Column> CreateInstanceT()
            {
                // Both TopCutType and BottomCutType are Horizontal, matching the two checked
                // Horizontal items in the menu below.
                return new Types.Settings<ArchiCAD.Model.Settings.Column>(new ArchiCAD.Model.Settings.Column() { ColumnType = Base.AC_Elem_Structure.AC_Basic, TopCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal, BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal, IsCircleBased = true });
            }

            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem tool_Structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    // The cuts stay Horizontal/Horizontal, and only the shape becomes rectangular.
                    NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                //Top Section
                ToolStripMenuItem tool_TopCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Horizontal is the current top cut: checked, no handler.
                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                    // Vertical at the top keeps the horizontal bottom, which gives
                    // SC_Circular_TopVerticalCut_BottomHorizontalCut.
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    // Custom at the top leads to SC_Circular_TopCustomCut_BottomHorizontalCut,
                    // still under the TopEndCut label.
                    NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);


                //Bottom Section
                ToolStripMenuItem tool_BottomCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                // Horizontal is the current bottom cut: checked, no handler.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                // Worked case: picking Custom here leads to
                // SC_Circular_TopHorizontalCut_BottomCustomCut. That class keeps the horizontal
                // top, and its constructor registers the BottomCustomCut input with index 7.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular state with a horizontal top cut and a vertical bottom cut. Like the
        /// Horizontal/Horizontal state, it registers no custom-cut input.
        /// </summary>
        sealed class SC_Circular_TopHorizontalCut_BottomVerticalCut : AC_Column_Settings.SC_Circular
        {
            public override Guid Guid
            {
                get
                {
                    return new Guid("{8399B14C-D4DA-44A5-969B-CE2B854ED801}");
                }
            }

            /// <summary>
            /// Only forwards parentGuid, because neither end of this state uses a custom cut.
            /// </summary>
            public SC_Circular_TopHorizontalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid) { }

            protected override Types.Settings<ArchiCAD.Model.Settings.Column> CreateInstanceT()
            {
                // Top is Horizontal and bottom is Vertical, matching the checked top Horizontal
                // and bottom Vertical items below.
                return new Types.Settings<ArchiCAD.Model.Settings.Column>(new ArchiCAD.Model.Settings.Column() { ColumnType = Base.AC_Elem_Structure.AC_Basic, TopCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal, BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical, IsCircleBased = true });
            }

            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem tool_Structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    // The structure switch keeps Horizontal/Vertical and changes only the shape.
                    NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                //Top Section
                ToolStripMenuItem tool_TopCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Horizontal is the current top cut: checked, no handler.
                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                    // Because the bottom stays Vertical, picking Vertical for the top gives the
                    // Vertical/Vertical state.
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    // Custom at the top keeps the vertical bottom, which leads to
                    // SC_Circular_TopCustomCut_BottomVerticalCut, defined at the end of this file.
                    NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);


                //Bottom Section
                ToolStripMenuItem tool_BottomCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    // Picking Horizontal for the bottom returns to
                    // SC_Circular_TopHorizontalCut_BottomHorizontalCut. That state's Vertical
                    // bottom item links back here, so the two point to each other.
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);

                // Vertical is the current bottom cut: checked, no handler.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                    // Custom at the bottom goes to the state that registers the BottomCustomCut
                    // input.
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular state with a horizontal top cut and a custom bottom cut. Of the horizontal-top
        /// states here, it is the only one whose constructor registers an input.
        /// </summary>
        sealed class SC_Circular_TopHorizontalCut_BottomCustomCut : AC_Column_Settings.SC_Circular
        {
            public override Guid Guid
            {
                get
                {
                    return new Guid("{6F21F967-F97B-4F53-ACBB-3FAEF2CABD7A}");
                }
            }

            public SC_Circular_TopHorizontalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers the BottomCustomCut parameter from ParamFactory with index 7.
                // TopCustomCut is registered with index 6 in the custom-top state, so the two
                // custom inputs are given different positions.
                RegisterInputParam(AC_Column_Settings.SC_Base.ParamFactory.BottomCustomCut, 7);
            }

            protected override Types.Settings<ArchiCAD.Model.Settings.Column> CreateInstanceT()
            {
                // Top is Horizontal and bottom is Custom. The custom bottom cut is the setting the
                // input registered in the constructor belongs to.
                return new Types.Settings<ArchiCAD.Model.Settings.Column>(new ArchiCAD.Model.Settings.Column() { ColumnType = Base.AC_Elem_Structure.AC_Basic, TopCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal, BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Custom, IsCircleBased = true });
            }

            /// <summary>
            /// This menu has the same layout as the sibling states. Its Horizontal and Vertical
            /// bottom items lead to states whose constructors register no custom input.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem tool_Structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    // Rectangular keeps the Horizontal/Custom cut pair.
                    NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);

                Menu_AppendItem(tool_Structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure);
                }, Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                //Top Section
                ToolStripMenuItem tool_TopCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Horizontal is the current top cut: checked, no handler.
                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                    // Vertical at the top keeps the custom bottom, which leads to
                    // SC_Circular_TopVerticalCut_BottomCustomCut, the first class in this file.
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);

                Menu_AppendItem(tool_TopCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    // Custom at the top gives the state where both ends use a custom cut.
                    NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);


                //Bottom Section
                ToolStripMenuItem tool_BottomCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    // Horizontal at the bottom drops the custom cut and goes to the
                    // Horizontal/Horizontal state.
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);

                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                    // Vertical at the bottom goes to the Horizontal/Vertical state, also without a
                    // custom cut.
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut);
                }, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);

                // Custom is the current bottom cut: checked, no handler.
                Menu_AppendItem(tool_BottomCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }

        }

        sealed partial class SC_Circular_TopCustomCut_BottomVerticalCut : AC_Column_Settings.SC_Circular
        {
            public override Guid Guid
            {
                get
                {
                    // A fixed literal, parsed anew on each access like the other states' Guids.
                    return new Guid("{ABEA7EB6-EE28-4337-AA5F-295D24785385}");
                }
            }

            /// <summary>
            /// Circular state whose top end uses a custom cut, so the constructor adds the top
            /// custom-cut input after the base setup.
            /// </summary>
            public SC_Circular_TopCustomCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers TopCustomCut with index 6, while BottomCustomCut in the sibling state
                // uses index 7.
                RegisterInputParam(AC_Column_Settings.SC_Base.ParamFactory.TopCustomCut, 6);
            }

            protected override Types.Settings<ArchiCAD.Model.Settings.Column> CreateInstanceT()
            {
                // Top is Custom and bottom is Vertical. The custom top cut is the setting the
                // input registered in the constructor belongs to.
                return new Types.Settings<ArchiCAD.Model.Settings.Column>(new ArchiCAD.Model.Settings.Column() { ColumnType = Base.AC_Elem_Structure.AC_Basic, TopCutType = Model.Settings.Column.AC_Column_CutTypes.Custom, BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical, IsCircleBased = true });
            }
        }
    }
}
