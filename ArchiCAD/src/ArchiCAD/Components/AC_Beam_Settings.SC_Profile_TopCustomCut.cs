/*
 * Profile-structured beam settings states, one nested class per pairing of top and bottom end-cut
 * types, each deriving from SC_Profile. A state gives a fixed Guid, registers in its constructor
 * the custom-cut inputs that its cuts need, builds a new Settings<Beam> whose BeamType and cut
 * types match it, and fills the component's context menu. That menu has three submenus: structure,
 * top end cut and bottom end cut. In each submenu the current choice is checked and does nothing,
 * and every other entry calls NotifyStateChange with the state class that differs from this one in
 * that choice alone, plus the resource string for that setting. The menus therefore link the
 * states into a grid of transitions, and a state that no neighbour's menu names cannot be reached
 * from these menus.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using ArchiCAD.Base;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
    {
        private sealed partial class SC_Profile_TopHorizontalCut_BottomHorizontalCut : SC_Profile
        {
            /// <summary>
            /// Menu for the state with horizontal cuts at both ends. The Profile, TopHorizontalCut
            /// and BottomHorizontalCut entries are the checked ones, so it offers two structure
            /// switches and two switches for each end.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                // Menu_AppendItem returns the new ToolStripMenuItem, and its DropDown is where the
                // submenu entries go. The same pattern is used for the top-cut and bottom-cut
                // headers.
                var structureItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                // The trailing booleans are enabled and checked. Switching structure keeps both
                // cut types, so the target here is the rectangular state with horizontal cuts at
                // both ends.
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
                // The current structure gets an empty handler and checked set to true. Picking it
                // again leaves the state as it is rather than rebuilding it.
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                // Top-end changes pass the TopEndCut resource string to NotifyStateChange, and
                // only the top cut type in the target class name changes.
                var topEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                // Horizontal is this state's top cut, so this entry is checked and inert.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                // Bottom-end changes keep the top cut horizontal and vary only the bottom cut.
                var bottomEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                // Horizontal is also the current bottom cut, so this entry is checked and does
                // nothing.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// State for a profile beam with a horizontal top cut and a custom bottom cut. Only the
        /// bottom end needs an extra input.
        /// </summary>
        private sealed class SC_Profile_TopHorizontalCut_BottomCustomCut : SC_Profile
        {
            /// <summary>
            /// The getter builds a new Guid on each call, but it is parsed from the same literal
            /// every time, so the value is stable. Each state class here uses a different literal.
            /// </summary>
            public override Guid Guid => new Guid("{3C713A8B-A485-4441-8BB3-FF9FE94CD7DC}");

            public SC_Profile_TopHorizontalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Only the bottom custom-cut input is registered, at 7, the same number the
                // both-custom state uses for it. A horizontal top end adds no input, so the top
                // custom-cut input is absent while this state is active.
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            protected override Settings<Beam> CreateInstanceT()
            {
                // A new Settings<Beam> is made on every call. Only BeamType and the two cut types
                // are set, so every other Beam member keeps whatever default Beam itself gives.
                return new Settings<Beam>(
                    new Beam
                    {
                        BeamType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
                        BottomCutType = Beam.AC_Beam_CutTypes.Custom
                    });
            }

            /// <summary>
            /// Compared with the horizontal–horizontal menu, the checked bottom entry moves from
            /// Horizontal to Custom. The Horizontal bottom entry becomes a transition back to that
            /// state.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var structureItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                // The rectangular and circular targets keep the horizontal top and custom bottom
                // pairing.
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                var topEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // A vertical top keeps the custom bottom cut, which gives the vertical–custom
                // profile state.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                // A custom top here leads to the state that registers both custom-cut inputs.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                var bottomEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                // Going back to a horizontal bottom cut leads to the state whose bottom custom-cut
                // input is not registered.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // Custom is the current bottom cut, so this entry is checked and inert.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// State for a profile beam with a custom top cut and a vertical bottom cut. Only the top
        /// end needs an extra input.
        /// </summary>
        private sealed class SC_Profile_TopCustomCut_BottomVerticalCut : SC_Profile
        {
            public override Guid Guid => new Guid("{494FBD97-267D-4BAC-8500-321BC631BE53}");

            public SC_Profile_TopCustomCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
                // The top custom-cut input uses 6, the number the other custom-top states also use
                // for it. The vertical bottom end registers nothing.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
            }

            protected override Settings<Beam> CreateInstanceT()
            {
                // The cut types set here must match the class name and its menu checks. If they
                // differ, the settings produced and the checked menu entries would describe
                // different beams.
                return new Settings<Beam>(
                    new Beam
                    {
                        BeamType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Beam.AC_Beam_CutTypes.Custom,
                        BottomCutType = Beam.AC_Beam_CutTypes.Vertical
                    });
            }

            /// <summary>
            /// Here the checked entries are Profile, TopCustomCut and BottomVerticalCut, so the two
            /// other top cuts and the two other bottom cuts are live transitions.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var structureItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                var topEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // With a vertical top end as well, the target has no custom end at all.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                // A horizontal top with the vertical bottom kept leads to the horizontal–vertical
                // profile state.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                var bottomEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // Vertical is this state's bottom cut, so this entry is checked and has an empty
                // handler.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // A custom bottom cut added to the custom top leads to the both-custom state,
                // which registers inputs 6 and 7.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// State for a profile beam with a custom top cut and a horizontal bottom cut. It mirrors
        /// the horizontal-top, custom-bottom state with the ends swapped.
        /// </summary>
        private sealed class SC_Profile_TopCustomCut_BottomHorizontalCut : SC_Profile
        {
            public override Guid Guid => new Guid("{67910998-B06C-48FA-BA6B-2B0EF500CFEB}");

            public SC_Profile_TopCustomCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
                // As in the other custom-top states, only the top custom-cut input is registered,
                // at 6.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
            }

            protected override Settings<Beam> CreateInstanceT()
            {
                // For example, picking TopCustomCut in the horizontal–horizontal menu leads here.
                // The beam then has TopCutType Custom, while BottomCutType stays Horizontal.
                return new Settings<Beam>(
                    new Beam
                    {
                        BeamType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Beam.AC_Beam_CutTypes.Custom,
                        BottomCutType = Beam.AC_Beam_CutTypes.Horizontal
                    });
            }

            /// <summary>
            /// Checked entries are Profile, TopCustomCut and BottomHorizontalCut. All other entries
            /// switch to a neighbouring state.
            /// </summary>
            public override void AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu)
            {
                var structureItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
                GH_DocumentObject.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                var topEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                // A horizontal top with the horizontal bottom kept returns to the state with
                // horizontal cuts at both ends.
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                GH_DocumentObject.Menu_AppendItem(topEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                var bottomEndCutItem = GH_DocumentObject.Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // A vertical bottom with the custom top kept leads to the custom–vertical state,
                // which registers the same single input.
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) => { }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                GH_DocumentObject.Menu_AppendItem(bottomEndCutItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        private sealed partial class SC_Profile_TopCustomCut_BottomCustomCut : SC_Profile
        {
            /// <summary>
            /// This is the literal that identifies the both-custom state. It differs from those of
            /// the other four state classes here.
            /// </summary>
            public override Guid Guid => new Guid("{D7B0C27B-A280-4774-A29F-FB7078F573D8}");

            /// <summary>
            /// The only state here with both custom ends. It is the target of the TopCustomCut and
            /// BottomCustomCut entries in the menus of the single-custom states.
            /// </summary>
            public SC_Profile_TopCustomCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Registration order follows the numbers, top custom cut at 6 and then bottom
                // custom cut at 7. Each number matches the one used for the same input by the
                // single-custom states.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            protected override Settings<Beam> CreateInstanceT()
            {
                // Both cut types are Custom, which matches the two inputs registered in the
                // constructor.
                return new Settings<Beam>(
                    new Beam
                    {
                        BeamType = AC_Elem_Structure.AC_Profile,
                        TopCutType = Beam.AC_Beam_CutTypes.Custom,
                        BottomCutType = Beam.AC_Beam_CutTypes.Custom
                    });
            }
        }
    }
}
