/*
 * Defines the rectangular column states of the column settings component, one nested class for
 * each pair of top and bottom end cuts. Each state's CreateInstanceT builds its default settings:
 * a basic column that is not circle based, carrying that pair of cut types. The states that
 * override AppendMenuItems build three submenus, for structure, top end cut and bottom end cut. In
 * each submenu the current choice has no handler, and every other choice calls NotifyStateChange
 * with the neighbouring state class that differs in only that one aspect. The states with a custom
 * bottom cut register one extra input in their constructor.
 */
using ArchiCAD.Model.Settings;
using Grasshopper.Kernel;
using System;
using GH = Grasshopper;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        #region TopVerticalCut_BottomHorizontalCut

        sealed partial class SC_Rectangular_TopVerticalCut_BottomHorizontalCut : SC_Rectangular
        {
            /// <summary>
            /// These four properties are all that separates the rectangular states from one
            /// another. The cut types must match the class name and the items this class marks as
            /// current in its menu, or the chosen state would yield a column whose cuts differ from
            /// what the menu shows.
            /// </summary>
            protected override Types.Settings<Column> CreateInstanceT()
            {
                // A new Column and a new Settings wrapper are built on every call, so each caller
                // gets its own instance rather than a shared one.
                return new Types.Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Basic,
                    TopCutType = Column.AC_Column_CutTypes.Vertical,
                    BottomCutType = Column.AC_Column_CutTypes.Horizontal,
                    IsCircleBased = false,
                });
            }

            #region Context Menu

            /// <summary>
            /// A choice in one submenu changes only that aspect and keeps the other two. For
            /// example, picking Circular here leads to
            /// SC_Circular_TopVerticalCut_BottomHorizontalCut, with the top still vertical and the
            /// bottom still horizontal.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                // The top-level item has no click handler. It only serves as the parent whose
                // DropDown holds the structure choices.
                var revertToStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);

                // Rectangular is this state's own structure, so it has no handler and passes true
                // as the last argument, where the other choices pass false. That final flag is
                // what sets the current choice apart in the menu.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    true);

                // Switching to circular keeps both cut types and changes only the shape family.
                // The Structure label passed with the target type names the aspect that changed.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false);

                // The profile choice follows the same rule and keeps the top vertical and bottom
                // horizontal cuts.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    false);

                // Each item in the top end cut submenu keeps the horizontal bottom cut and swaps
                // only the top cut.
                var topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);

                // Picking a horizontal top cut leads to the state with both cuts horizontal. The
                // top-cut items reuse the beam start-cut images.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    false);

                // Vertical is this state's current top cut, so it gets no handler and is flagged
                // true.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true);

                // Picking a custom top cut leads to
                // SC_Rectangular_TopCustomCut_BottomHorizontalCut, with the TopEndCut label naming
                // the aspect that changed.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false);

                // Each item in the bottom end cut submenu keeps the vertical top cut and swaps
                // only the bottom cut.
                var bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                // Horizontal is this state's current bottom cut. The bottom-cut items reuse the
                // beam end-cut images.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    true);

                // Picking a vertical bottom cut leads to the state with both cuts vertical.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    false);

                // Picking a custom bottom cut leads to
                // SC_Rectangular_TopVerticalCut_BottomCustomCut, whose constructor registers the
                // custom bottom cut input.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    false);
            }

            #endregion
        }

        #endregion

        #region TopVerticalCut_BottomCustomCut

        /// <summary>
        /// This state pairs a vertical top cut with a custom bottom cut. The custom bottom cut is
        /// why its constructor does more than forward to the base.
        /// </summary>
        sealed class SC_Rectangular_TopVerticalCut_BottomCustomCut : SC_Rectangular
        {
            #region Constructor

            /// <summary>
            /// parentGuid is handed to the base constructor unchanged.
            /// </summary>
            public SC_Rectangular_TopVerticalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers the custom bottom cut input, passing 8 as the second argument. The
                // horizontal and vertical bottom-cut states whose constructors appear here
                // register nothing.
                RegisterInputParam(ParamFactory.BottomCustomCut, 8);
            }

            #endregion

            #region Guid

            /// <summary>
            /// The Guid is rebuilt from a constant string on each read, so every read returns an
            /// equal value. Each state class here uses a different string, so the Guid tells the
            /// states apart.
            /// </summary>
            public override Guid Guid => new Guid("{C09ADD66-B42F-4E93-AD1C-F8E6A3D65D90}");

            #endregion

            #region Settings creation

            /// <summary>
            /// The Custom bottom cut set here pairs with the input registered in the constructor.
            /// </summary>
            protected override Types.Settings<Column> CreateInstanceT()
            {
                // As in every rectangular state, ColumnType is basic and IsCircleBased is false.
                // Only the two cut types vary.
                return new Types.Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Basic,
                    TopCutType = Column.AC_Column_CutTypes.Vertical,
                    BottomCutType = Column.AC_Column_CutTypes.Custom,
                    IsCircleBased = false,
                });
            }

            #endregion

            #region Context Menu

            /// <summary>
            /// The menu has the same layout as the other states. Here the vertical top cut and the
            /// custom bottom cut are the current items.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var revertToStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);

                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    true);

                // Switching to circular keeps the vertical top cut and the custom bottom cut.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false);

                // Switching to profile keeps the same cut pair.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    false);

                var topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);

                // Picking a horizontal top cut leads to
                // SC_Rectangular_TopHorizontalCut_BottomCustomCut, which registers the same custom
                // bottom cut input.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    false);

                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true);

                // Picking a custom top cut leads to the state where both cuts are custom.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false);

                var bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                // Picking a horizontal bottom cut returns to
                // SC_Rectangular_TopVerticalCut_BottomHorizontalCut, the first state in this file.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    false);

                // Picking a vertical bottom cut leads to the state with both cuts vertical.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    false);

                // Custom is this state's current bottom cut, so it gets no handler and is flagged
                // true.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    true);
            }

            #endregion
        }

        #endregion

        #region TopHorizontalCut_BottomVerticalCut

        /// <summary>
        /// This state pairs a horizontal top cut with a vertical bottom cut. Neither cut is custom,
        /// so the constructor registers no extra input.
        /// </summary>
        sealed class SC_Rectangular_TopHorizontalCut_BottomVerticalCut : SC_Rectangular
        {
            #region Constructor

            /// <summary>
            /// The constructor only forwards parentGuid to the base.
            /// </summary>
            public SC_Rectangular_TopHorizontalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            #endregion

            #region Guid

            /// <summary>
            /// This Guid string is distinct from those of the other states in this file.
            /// </summary>
            public override Guid Guid => new Guid("{DAE9A997-751C-4624-8F8D-93C4E4BF5C6F}");

            #endregion

            #region Settings creation

            /// <summary>
            /// The top cut is Horizontal and the bottom cut is Vertical. These values are the
            /// reverse of the state with a vertical top and a horizontal bottom, which has its own
            /// class.
            /// </summary>
            protected override Types.Settings<Column> CreateInstanceT()
            {
                return new Types.Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Basic,
                    TopCutType = Column.AC_Column_CutTypes.Horizontal,
                    BottomCutType = Column.AC_Column_CutTypes.Vertical,
                    IsCircleBased = false,
                });
            }

            #endregion

            #region Context Menu

            /// <summary>
            /// The horizontal top cut and the vertical bottom cut are the current items. Every
            /// handler targets a class that keeps the cut not being changed.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var revertToStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);

                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    true);

                // Switching to circular keeps the horizontal top and the vertical bottom.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false);

                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    false);

                var topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);

                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    true);

                // Picking a vertical top cut leads to the state with both cuts vertical, since the
                // vertical bottom is kept.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    false);

                // Picking a custom top cut leads to SC_Rectangular_TopCustomCut_BottomVerticalCut.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false);

                var bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                // Picking a horizontal bottom cut leads to the state with both cuts horizontal.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    false);

                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    true);

                // Picking a custom bottom cut leads to
                // SC_Rectangular_TopHorizontalCut_BottomCustomCut, which adds the custom bottom
                // cut input.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    false);
            }

            #endregion
        }

        #endregion

        #region TopHorizontalCut_BottomHorizontalCut

        /// <summary>
        /// This state has both cuts horizontal, and its constructor only forwards parentGuid.
        /// </summary>
        sealed class SC_Rectangular_TopHorizontalCut_BottomHorizontalCut : SC_Rectangular
        {
            #region Constructor

            public SC_Rectangular_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            #endregion

            #region Guid

            /// <summary>
            /// This Guid string is distinct from those of the other states in this file.
            /// </summary>
            public override Guid Guid => new Guid("{AD3F68AD-13A4-4820-AC0D-0BDF3B1C46C0}");

            #endregion

            #region Settings creation

            /// <summary>
            /// Both cut types are Horizontal, and the structure fields are the same as in the other
            /// rectangular states.
            /// </summary>
            protected override Types.Settings<Column> CreateInstanceT()
            {
                return new Types.Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Basic,
                    TopCutType = Column.AC_Column_CutTypes.Horizontal,
                    BottomCutType = Column.AC_Column_CutTypes.Horizontal,
                    IsCircleBased = false,
                });
            }

            #endregion

            #region Context Menu

            /// <summary>
            /// Both horizontal items are the current choices, one in each cut submenu.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var revertToStructure = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);

                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular,
                    null,
                    Resources.ImageResources.Settings_Column_ContextMenu_Rectangular,
                    true,
                    true);

                // Switching to circular keeps both cuts horizontal.
                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Circular,
                    true,
                    false);

                Menu_AppendItem(
                    revertToStructure.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Column_ContextMenu_Profile,
                    true,
                    false);

                var topEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);

                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal,
                    true,
                    true);

                // Picking a vertical top cut leads to
                // SC_Rectangular_TopVerticalCut_BottomHorizontalCut, the first state in this file.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    false);

                // Picking a custom top cut leads to
                // SC_Rectangular_TopCustomCut_BottomHorizontalCut, the same target the first state
                // uses for this item.
                Menu_AppendItem(
                    topEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    false);

                var bottomEndCut = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);

                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    true);

                // Picking a vertical bottom cut leads to
                // SC_Rectangular_TopHorizontalCut_BottomVerticalCut.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    false);

                // Picking a custom bottom cut leads to
                // SC_Rectangular_TopHorizontalCut_BottomCustomCut.
                Menu_AppendItem(
                    bottomEndCut.DropDown,
                    Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    false);
            }

            #endregion
        }

        #endregion

        #region TopHorizontalCut_BottomCustomCut

        sealed partial class SC_Rectangular_TopHorizontalCut_BottomCustomCut : SC_Rectangular
        {
            #region Constructor

            /// <summary>
            /// As in the other custom bottom state, the constructor forwards parentGuid and then
            /// registers the extra input.
            /// </summary>
            public SC_Rectangular_TopHorizontalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // This call uses the same parameter and the same second argument, 8, as the
                // vertical-top custom-bottom state.
                RegisterInputParam(ParamFactory.BottomCustomCut, 8);
            }

            #endregion

            #region Guid

            /// <summary>
            /// This Guid string is distinct from those of the other states in this file.
            /// </summary>
            public override Guid Guid => new Guid("{700A44CB-9B1C-48B0-86AA-20FAD11E10F2}");

            #endregion

            #region Settings creation

            /// <summary>
            /// The top cut is Horizontal and the bottom cut is Custom, which matches the input
            /// registered in the constructor.
            /// </summary>
            protected override Types.Settings<Column> CreateInstanceT()
            {
                return new Types.Settings<Column>(new Column
                {
                    ColumnType = Base.AC_Elem_Structure.AC_Basic,
                    TopCutType = Column.AC_Column_CutTypes.Horizontal,
                    BottomCutType = Column.AC_Column_CutTypes.Custom,
                    IsCircleBased = false,
                });
            }

            #endregion
        }

        #endregion
    }
}
