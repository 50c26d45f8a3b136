/*
 * Defines nested rectangular-column states for a Grasshopper settings component, covering cases
 * where the top end cut, the bottom end cut, or both are custom. Each state supplies a fixed
 * identifier, registers the extra custom-cut inputs it needs, builds default Settings<Column> that
 * match its cut pair, and fills the right-click menu. The menu has Structure, Top End Cut and
 * Bottom End Cut submenus. In each submenu, the entry for the current state is checked and has no
 * click handler. Every other entry calls NotifyStateChange with the state type that differs in
 * that one choice only, plus the resource text naming the category that changed.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters.Hints;
using ArchiCAD.Resources;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        private sealed partial class SC_Rectangular_TopHorizontalCut_BottomCustomCut : SC_Rectangular
        {
            /// <summary>
            /// Builds the context menu for the state with a horizontal top cut and a custom bottom
            /// cut. Grasshopper's Menu_AppendItem takes text, click handler, icon, enabled and
            /// checked in that order, so a final true marks the current choice.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                // Called with only a text, Menu_AppendItem returns the parent item, and its
                // DropDown holds the structure choices.
                System.Windows.Forms.ToolStripMenuItem structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                // Rectangular is the current structure, so passing default leaves the item without
                // a handler and clicking it changes nothing; the trailing true shows it checked.
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, default, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, true);
                // Circular keeps both ends as they are, moving to the circular state with a
                // horizontal top and a custom bottom; the Structure resource text goes along as
                // the second argument to name the category being changed.
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, false);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                // The top end cut submenu uses the beam start-cut icons for its entries.
                System.Windows.Forms.ToolStripMenuItem topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                // A vertical top keeps the custom bottom cut and the rectangular structure, so
                // only one part of the state changes.
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                System.Windows.Forms.ToolStripMenuItem bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Bottom choices replace only the bottom cut, so the horizontal top cut carries
                // into each target state.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                // Custom is the current bottom cut, so it is checked and has no handler.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// Rectangular state with a custom top cut and a vertical bottom cut.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomVerticalCut : SC_Rectangular
        {
            /// <summary>
            /// The identifier is rebuilt from a constant literal on every read, so repeated reads
            /// compare equal; each state in this file uses a different literal.
            /// </summary>
            public override System.Guid Guid => new System.Guid("{1A889801-61D0-492A-86CA-E7A36B9D5A22}");

            /// <summary>
            /// Adds the custom top cut input with the number 7. Every state in this file that has a
            /// custom top passes the same 7, and the state with two custom ends adds its bottom
            /// input with 8.
            /// </summary>
            public SC_Rectangular_TopCustomCut_BottomVerticalCut(System.Guid parentGuid) : base(parentGuid) => RegisterInputParam(ParamFactory.TopCustomCut, 7);

            /// <summary>
            /// Default settings for this state: a basic column with IsCircleBased false, the top
            /// cut set to Custom and the bottom cut set to Vertical, which matches the entries
            /// checked in its menu.
            /// </summary>
            protected override Settings<Column> CreateInstanceT() => new Settings<Column>(new Column { ColumnType = ArchiCAD.Base.AC_Elem_Structure.AC_Basic, TopCutType = Column.AC_Column_CutTypes.Custom, BottomCutType = Column.AC_Column_CutTypes.Vertical, IsCircleBased = false });

            /// <summary>
            /// Same layout as the other states, but here the checks sit on Rectangular, Custom top
            /// and Vertical bottom.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                System.Windows.Forms.ToolStripMenuItem structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, default, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, true);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, false);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                System.Windows.Forms.ToolStripMenuItem topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                // For example, picking Horizontal here leads to
                // SC_Rectangular_TopHorizontalCut_BottomVerticalCut, which replaces only the top
                // cut while keeping the vertical bottom and the rectangular structure.
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                // The current top cut is checked and has no handler, so choosing it again does not
                // call NotifyStateChange.
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                System.Windows.Forms.ToolStripMenuItem bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Picking a horizontal bottom keeps the custom top, so the target is
                // SC_Rectangular_TopCustomCut_BottomHorizontalCut, the next state in this file.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                // Custom bottom moves to the state that registers both custom-cut inputs.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Rectangular state with a custom top cut and a horizontal bottom cut; apart from the
        /// bottom cut it mirrors the vertical-bottom state above.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomHorizontalCut : SC_Rectangular
        {
            /// <summary>
            /// Constant identifier for this state, different from the literals of its three
            /// siblings here.
            /// </summary>
            public override System.Guid Guid => new System.Guid("{E58AC4AB-F5D7-4868-8198-71C8A5D6E305}");

            /// <summary>
            /// Only the top end is custom, so only the top custom cut input is added, again with 7.
            /// </summary>
            public SC_Rectangular_TopCustomCut_BottomHorizontalCut(System.Guid parentGuid) : base(parentGuid) => RegisterInputParam(ParamFactory.TopCustomCut, 7);

            /// <summary>
            /// The Horizontal bottom cut type here is the only difference from the vertical-bottom
            /// state's defaults.
            /// </summary>
            protected override Settings<Column> CreateInstanceT() => new Settings<Column>(new Column { ColumnType = ArchiCAD.Base.AC_Elem_Structure.AC_Basic, TopCutType = Column.AC_Column_CutTypes.Custom, BottomCutType = Column.AC_Column_CutTypes.Horizontal, IsCircleBased = false });

            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                System.Windows.Forms.ToolStripMenuItem structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, default, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, true);
                // Circular and Profile entries keep the custom top and horizontal bottom and
                // change only the structure.
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, false);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                System.Windows.Forms.ToolStripMenuItem topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                // A horizontal top with the current horizontal bottom leads to
                // SC_Rectangular_TopHorizontalCut_BottomHorizontalCut, a state in which neither
                // end is custom.
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                System.Windows.Forms.ToolStripMenuItem bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Horizontal is the current bottom cut and is shown checked.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                // Picking Vertical leads back to the state defined just above, so the two states
                // switch between each other through this entry.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Rectangular state with custom cuts at both ends, the only state in this file that
        /// registers two extra inputs.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomCustomCut : SC_Rectangular
        {
            public override System.Guid Guid => new System.Guid("{38765195-6754-431E-9B99-167195227EC2}");

            public SC_Rectangular_TopCustomCut_BottomCustomCut(System.Guid parentGuid) : base(parentGuid)
            {
                // The top input is added first with 7, the same number the single-custom-top
                // states pass, and the bottom input follows with 8.
                RegisterInputParam(ParamFactory.TopCustomCut, 7);
                RegisterInputParam(ParamFactory.BottomCustomCut, 8);
            }

            /// <summary>
            /// Both cut types are set to Custom, with a basic structure and IsCircleBased false,
            /// like the other rectangular defaults here.
            /// </summary>
            protected override Settings<Column> CreateInstanceT() => new Settings<Column>(new Column { ColumnType = ArchiCAD.Base.AC_Elem_Structure.AC_Basic, TopCutType = Column.AC_Column_CutTypes.Custom, BottomCutType = Column.AC_Column_CutTypes.Custom, IsCircleBased = false });

            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                System.Windows.Forms.ToolStripMenuItem structure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, default, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, true);
                // Circular and Profile states are chosen with both custom cuts kept.
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, false);
                Menu_AppendItem(structure.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);

                System.Windows.Forms.ToolStripMenuItem topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut);
                // Replacing the top cut keeps the custom bottom, so Horizontal leads to
                // SC_Rectangular_TopHorizontalCut_BottomCustomCut, whose menu appears at the start
                // of this file.
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                System.Windows.Forms.ToolStripMenuItem bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut);
                // Replacing the bottom cut keeps the custom top, so these targets are the
                // horizontal-bottom and vertical-bottom states defined above.
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                Menu_AppendItem(bottomEndCut.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, default, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }
    }
}
