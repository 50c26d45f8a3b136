/*
 * Defines some of the states that the beam settings component switches between when the beam has a
 * rectangular cross-section. Each state stands for one pair of top and bottom end-cut types. A
 * state registers its own extra inputs, builds a default beam settings object that matches its
 * pair, and fills the component's context menu. In that menu the entry for the active choice is
 * checked and does nothing. Every other entry calls NotifyStateChange with the type of the state
 * to switch to and the name of the menu group that changed. A move in one group keeps the choices
 * in the other two groups, so the menus link these states with their circular and profile
 * counterparts.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Windows.Forms;

using ArchiCAD.Base;
using ArchiCAD.Model.Settings;
using ArchiCAD.Types;

using RAB = ArchiCAD.Resources.ImageResources;
using RSS = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Components
{
    //----------------
    // COMPONENT
    //----------------

    /// <summary>
    /// This class implements a component in Grasshopper.
    /// </summary>
    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
    {
        private sealed partial class SC_Rectangular_TopHorizontalCut_BottomCustomCut : SC_Rectangular
        {
            /// <summary>
            /// Builds three submenus: Structure, Top End Cut and Bottom End Cut. For this state the
            /// checked entries are Rectangular, Horizontal on top and Custom on the bottom; every
            /// other entry leads to the state that differs only in that one choice.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                // Menu_AppendItem returns the created ToolStripMenuItem, so its DropDown can hold
                // the three structure choices as a submenu instead of adding them to the top-level
                // menu.
                var menuItemStructure = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_Structure);

                // The current structure gets a null click handler and checked set to true, so
                // picking it leaves the state unchanged.
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, RAB.Settings_Beam_ContextMenu_Rectangular, true, true);
                // Switching to circular keeps both end cuts: the target type carries the same
                // TopHorizontalCut_BottomCustomCut pair, and the Structure resource name tells
                // NotifyStateChange which group changed.
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Profile, true, false);

                // The top end-cut choices replace only the top half of the state name, so the
                // bottom custom cut stays in place.
                var menuItemTopEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, null, RAB.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                // The bottom end-cut choices keep the top horizontal cut and vary only the bottom
                // cut, passing the BottomEndCut group name.
                var menuItemBottomEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // Bottom custom is the active bottom cut here, so this entry has no handler and is
                // checked.
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, RAB.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// State for a rectangular beam with a custom top cut and a vertical bottom cut. Only the
        /// top needs an extra custom-cut input.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomVerticalCut : SC_Rectangular
        {
            /// <summary>
            /// Returns a fixed literal, so every call yields an equal value. The three classes with
            /// a body in this file each use a different one, which keeps them apart wherever the
            /// base looks a state up by Guid.
            /// </summary>
            public override Guid Guid
            {
                get
                {
                    return new Guid("{AC94CCEB-CF6D-4022-8316-D30EA5AFDD4A}");
                }
            }

            /// <summary>
            /// The parent Guid is passed straight to the base constructor. This class adds only the
            /// top custom-cut input on top of what SC_Rectangular sets up.
            /// </summary>
            public SC_Rectangular_TopCustomCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers the top custom-cut parameter at index 6. The state with two custom
                // cuts puts the bottom one at 7, so the indices for top and bottom do not clash.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
            }

            /// <summary>
            /// Each call wraps a new Beam in a new Settings, so callers never share one default
            /// object.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT()
            {
                // The initial values match the state's name: a basic beam, not circle-based, with
                // a custom top cut and a vertical bottom cut. If these disagreed with the menu,
                // the checked entries would not match the settings the component produces.
                var instanceBaseT = new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam()
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    IsCircleBased = false,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Vertical
                });

                return instanceBaseT;
            }

            /// <summary>
            /// Same layout as the other states, but here Rectangular, Top Custom and Bottom
            /// Vertical are the checked entries.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuItemStructure = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_Structure);

                // Rectangular is the active structure, so its entry is checked with no handler.
                // Circular and Profile lead to the SC_Circular and SC_Profile states with the same
                // cut pair.
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, RAB.Settings_Beam_ContextMenu_Rectangular, true, true);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Profile, true, false);

                var menuItemTopEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // For example, picking Top Vertical here goes to
                // SC_Rectangular_TopVerticalCut_BottomVerticalCut. The new top cut replaces custom
                // and the bottom stays vertical.
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, null, RAB.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                var menuItemBottomEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // The bottom vertical cut is the current one, so this entry is checked and does
                // nothing.
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, null, RAB.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                // Picking Bottom Horizontal moves to the sibling state below, which keeps the
                // custom top cut and its input at index 6.
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// State for a rectangular beam with a custom top cut and a horizontal bottom cut. Like the
        /// vertical-bottom state, it registers only the top custom-cut input.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomHorizontalCut : SC_Rectangular
        {
            public override Guid Guid
            {
                get
                {
                    return new Guid("{CB26B15B-CBB5-4C82-B229-180FECF1833A}");
                }
            }

            /// <summary>
            /// Passes the parent Guid to the base, then adds the top custom-cut input at index 6,
            /// the same slot the other custom-top states use.
            /// </summary>
            public SC_Rectangular_TopCustomCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
            }

            /// <summary>
            /// Creates a fresh basic, non-circular beam whose top cut is custom and whose bottom
            /// cut is horizontal, matching the entries checked in the menu below.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT()
            {
                var instanceBaseT = new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam()
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    IsCircleBased = false,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Horizontal
                });
                return instanceBaseT;
            }

            /// <summary>
            /// The checked entries are Rectangular, Top Custom and Bottom Horizontal; every other
            /// entry changes exactly one of these three choices.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuItemStructure = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_Structure);

                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, RAB.Settings_Beam_ContextMenu_Rectangular, true, true);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Profile, true, false);

                var menuItemTopEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, null, RAB.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                var menuItemBottomEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // Picking Bottom Vertical leads back to
                // SC_Rectangular_TopCustomCut_BottomVerticalCut, so the two states can switch into
                // each other from the bottom submenu.
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, null, RAB.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// State for a rectangular beam with custom cuts at both ends, the only state shown here
        /// that registers two custom-cut inputs.
        /// </summary>
        private sealed class SC_Rectangular_TopCustomCut_BottomCustomCut : SC_Rectangular
        {
            public override Guid Guid
            {
                get
                {
                    return new Guid("{5458CC2F-DA5A-4D66-80EA-EB0EBFCDAA93}");
                }
            }
            /// <summary>
            /// Passes the parent Guid to the base and then adds both custom-cut parameters in a
            /// fixed order.
            /// </summary>
            public SC_Rectangular_TopCustomCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // The top custom cut uses index 6, like the states with only a custom top cut.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
                // The bottom custom cut takes index 7, right after the top one. States without a
                // custom bottom cut register nothing at this index.
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            /// <summary>
            /// Builds a basic, non-circular beam with both cut types set to custom, matching this
            /// state's two checked end-cut entries.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT()
            {
                var instanceBaseT = new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam()
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    IsCircleBased = false,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Custom
                });

                return instanceBaseT;
            }

            /// <summary>
            /// The checked entries are Rectangular, Top Custom and Bottom Custom. Leaving either
            /// custom cut moves to a state that registers only one custom-cut input, or none for
            /// the top-horizontal, bottom-custom case.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var menuItemStructure = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_Structure);

                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Rectangular, null, RAB.Settings_Beam_ContextMenu_Rectangular, true, true);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemStructure.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_Structure), RAB.Settings_Beam_ContextMenu_Profile, true, false);

                var menuItemTopEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // Picking Top Vertical keeps the custom bottom cut and moves to
                // SC_Rectangular_TopVerticalCut_BottomCustomCut, passing the TopEndCut group name.
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), RSS.AC_Beam_Settings_Comp_TopEndCut), RAB.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemTopEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, null, RAB.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                var menuItemBottomEndCut = Grasshopper.Kernel.GH_DocumentObject.Menu_AppendItem(menu, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), RSS.AC_Beam_Settings_Comp_BottomEndCut), RAB.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // Bottom Custom is the active bottom cut here, so the last entry is checked and
                // has no handler.
                GH_DocumentObject.Menu_AppendItem(menuItemBottomEndCut.DropDown, RSS.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, RAB.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }
    }
}
