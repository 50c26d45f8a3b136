/*
 * Holds the profile-beam states of the beam settings component, one nested class per pairing of
 * top and bottom end cut, each deriving from SC_Profile. Every state builds its default
 * Settings<Beam> in CreateInstanceT with BeamType AC_Profile and its own TopCutType and
 * BottomCutType. The states that override AppendMenuItems fill the context menu with three groups
 * (structure, top end cut, bottom end cut). Each entry calls NotifyStateChange with the type of a
 * sibling state class, so switching happens by naming the target class rather than by editing
 * fields. Each target differs from the current state only in the setting its group names, and the
 * entry matching the current value gets an empty handler.
 */
using ArchiCAD.Base;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System;
using System.Windows.Forms;

namespace ArchiCAD.Components
{
    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent
    {

        private sealed partial class SC_Profile_TopVerticalCut_BottomVerticalCut : SC_Profile
        {
            /// <summary>
            /// Builds the default beam for this state: a profile beam with vertical cuts at both
            /// ends. The cut pair here must match the class name, since the menu handlers of the
            /// other states pick this class by name when the user asks for vertical top and
            /// vertical bottom cuts.
            /// </summary>
            protected override Settings<Beam> CreateInstanceT()
            {
                // A fresh Beam is created on every call, so callers get an independent
                // Settings<Beam> rather than a shared one.
                return new Settings<Beam>(new Beam
                {
                    BeamType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = Beam.AC_Beam_CutTypes.Vertical
                });
            }

            /// <summary>
            /// Adds three submenus in a fixed order: structure, then top end cut, then bottom end
            /// cut. Within each submenu, items appear in the order they are appended. Every target
            /// keeps the cut settings this state does not change; for example, choosing Rectangular
            /// here goes to the rectangular state that still has vertical top and bottom cuts.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                // Called with text only, so it creates a parent entry; the structure choices are
                // appended to its DropDown. The parent therefore has to exist before its children
                // are added.
                var structureMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                // The sender and event arguments are ignored. The handler names the target state
                // type and passes the structure resource, which identifies the group that changed.
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Rectangular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Circular);
                // This is the entry for the current structure. Its handler does nothing because
                // choosing it would lead back to this same state. It is also the only kind of call
                // in the group that passes the two trailing true arguments.
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                // The top end cut group switches only TopCutType. The bottom cut and the profile
                // structure are kept, as the target class names show.
                var topEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // Vertical is this state's current top cut, so the entry has an empty handler and
                // the same two extra true arguments as the other current-value entries.
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                // Moving from vertical to horizontal top cut leads to the state whose bottom cut
                // is still vertical. The top end cut resource tells the receiver which group
                // changed.
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

                // The bottom end cut group mirrors the top group: it switches BottomCutType and
                // keeps the vertical top cut. Its entries pass the bottom end cut resource.
                var bottomEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // Vertical is also the current bottom cut, so this entry is inert as well.
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        /// <summary>
        /// This is the profile state with a vertical top cut and a horizontal bottom cut. Its
        /// constructor adds no input parameters beyond what the base constructor registers.
        /// </summary>
        private sealed class SC_Profile_TopVerticalCut_BottomHorizontalCut : SC_Profile
        {
            /// <summary>
            /// The getter parses the literal on every access and returns a new Guid each time.
            /// Because Guid is a value type compared by value, repeated reads still compare equal.
            /// Other code can use this value to tell this state apart from its siblings.
            /// </summary>
            public override Guid Guid { get => new Guid("48F993DD-15A7-4F5C-81DA-14268A75D57F"); }

            /// <summary>
            /// The parent Guid is handed straight to SC_Profile; this class keeps no state of its
            /// own.
            /// </summary>
            public SC_Profile_TopVerticalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            /// <summary>
            /// Sets the pair Vertical/Horizontal to match the class name. The menus of the other
            /// states select this class when they need exactly that pair.
            /// </summary>
            protected override Settings<Beam> CreateInstanceT()
            {
                return new Settings<Beam>(new Beam
                {
                    BeamType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = Beam.AC_Beam_CutTypes.Horizontal
                });
            }

            /// <summary>
            /// The menu has the same three-group layout as the other states. The inert entries here
            /// are Profile, top Vertical and bottom Horizontal, which are the current values.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var structureMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    // The rectangular target keeps the vertical top cut and horizontal bottom cut,
                    // so only the structure changes.
                    NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Rectangular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Circular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                // Top cut choices lead to states that keep the horizontal bottom cut. For example,
                // choosing Custom goes to the state with a custom top cut and a horizontal bottom
                // cut.
                var topEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

                var bottomEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                // Choosing a vertical bottom cut returns to the state where both cuts are
                // vertical.
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
                // Horizontal is this state's own bottom cut, so the handler is empty.
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        /// <summary>
        /// This is the profile state with a vertical top cut and a custom bottom cut. Of the
        /// constructors shown here, it is the only one that registers an extra input parameter.
        /// </summary>
        private sealed class SC_Profile_TopVerticalCut_BottomCustomCut : SC_Profile
        {
            /// <summary>
            /// The Guid is parsed from the literal on each read; equal strings yield equal Guid
            /// values.
            /// </summary>
            public override Guid Guid { get => new Guid("494FBD97-267D-4BAC-8500-321BC631BE53"); }

            /// <summary>
            /// The base constructor runs before the registration below, so SC_Profile's own setup
            /// is complete when the extra input parameter is added.
            /// </summary>
            public SC_Profile_TopVerticalCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // Registers the bottom custom cut parameter from ParamFactory, passing the number
                // 7 unchanged. A custom bottom cut needs extra input that the vertical and
                // horizontal states do not register.
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            /// <summary>
            /// Sets the pair Vertical/Custom. BottomCutType Custom matches the parameter registered
            /// in the constructor.
            /// </summary>
            protected override Settings<Beam> CreateInstanceT()
            {
                return new Settings<Beam>(new Beam
                {
                    BeamType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = Beam.AC_Beam_CutTypes.Custom
                });
            }

            /// <summary>
            /// The inert entries here are Profile, top Vertical and bottom Custom. Every other
            /// entry leads to a state that differs in just one setting.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var structureMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Rectangular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Circular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                var topEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                {
                    // A horizontal top cut keeps the custom bottom cut, so the target class name
                    // ends in BottomCustomCut.
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

                // Leaving the custom bottom cut leads to states named for vertical or horizontal
                // bottom cuts. Because the state type changes, this state's constructor, and the
                // bottom custom cut parameter it registers, is not part of the target class.
                var bottomEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                // Custom is the current bottom cut, so this entry does nothing when clicked.
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// This is the profile state with a horizontal top cut and a vertical bottom cut, the
        /// mirror image of the vertical-top, horizontal-bottom state above.
        /// </summary>
        private sealed class SC_Profile_TopHorizontalCut_BottomVerticalCut : SC_Profile
        {
            public override Guid Guid { get => new Guid("FDCCA621-DBE1-4930-B9B4-3FA758F6430F"); }

            /// <summary>
            /// Like the other non-custom states here, it forwards the parent Guid and registers no
            /// parameters of its own.
            /// </summary>
            public SC_Profile_TopHorizontalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            /// <summary>
            /// Sets the pair Horizontal/Vertical. Menu entries in other states that change only the
            /// top cut to horizontal, starting from a vertical bottom cut, point to this class.
            /// </summary>
            protected override Settings<Beam> CreateInstanceT()
            {
                return new Settings<Beam>(new Beam
                {
                    BeamType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
                    BottomCutType = Beam.AC_Beam_CutTypes.Vertical
                });
            }

            /// <summary>
            /// The inert entries here are Profile, top Horizontal and bottom Vertical. Each active
            /// entry changes only the setting its group names.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var structureMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Rectangular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure);
                }, ImageResources.Settings_Beam_ContextMenu_Circular);
                Menu_AppendItem(structureMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                var topEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // Switching the top cut back to vertical leads to the state where both cuts are
                // vertical, because the bottom cut is already vertical.
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical);
                // Horizontal is this state's current top cut, so the handler is empty.
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, true);
                Menu_AppendItem(topEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom);

                // Bottom cut choices keep the horizontal top cut. For example, choosing Custom
                // leads to the state with a horizontal top cut and a custom bottom cut.
                var bottomEndCutMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (s, a) =>
                {
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal);
                Menu_AppendItem(bottomEndCutMenuItem.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (s, a) =>
                {
                    NotifyStateChange(typeof(SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut);
                }, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom);
            }
        }

        private sealed partial class SC_Profile_TopHorizontalCut_BottomHorizontalCut : SC_Profile
        {
            /// <summary>
            /// The literal is wrapped in braces, which Guid parsing accepts as well as the bare
            /// form used by the other states. Both forms produce the same kind of value.
            /// </summary>
            public override Guid Guid { get => new Guid("{10923D0E-FC81-4C60-BE3D-B3F161EDB696}"); }

            /// <summary>
            /// Forwards the parent Guid to SC_Profile; like the other non-custom states, it adds
            /// nothing in its constructor.
            /// </summary>
            public SC_Profile_TopHorizontalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid)
            {
            }

            /// <summary>
            /// Builds the default profile beam with horizontal cuts at both ends. Other states'
            /// menus select this class when either cut becomes horizontal and the other is already
            /// horizontal.
            /// </summary>
            protected override Settings<Beam> CreateInstanceT()
            {
                // Both cut types are Horizontal, which matches the class name that the menu
                // handlers in the two neighbouring horizontal states rely on.
                return new Settings<Beam>(new Beam
                {
                    BeamType = AC_Elem_Structure.AC_Profile,
                    TopCutType = Beam.AC_Beam_CutTypes.Horizontal,
                    BottomCutType = Beam.AC_Beam_CutTypes.Horizontal
                });
            }
        }
    }
}
