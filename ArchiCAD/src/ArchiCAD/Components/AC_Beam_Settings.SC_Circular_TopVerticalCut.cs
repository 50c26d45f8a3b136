/*
 * Defines beam-settings states nested in AC_Beam_Settings, each fixing one combination of
 * structure kind (here circular or profile) with a top and a bottom end cut. A state supplies its
 * own Guid, builds a default Beam settings object in CreateInstanceT, and fills the right-click
 * menu in AppendMenuItems. Each menu entry for another combination calls NotifyStateChange with
 * the target state type and a resource string naming the aspect that changed. Every such entry
 * changes exactly one aspect (structure, top cut or bottom cut) and keeps the other two.
 * SC_Circular registers the inputs shared by circular states, and subclasses add inputs their cut
 * type needs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using ArchiCAD.Base;
using ArchiCAD.Model.Elements;
using ArchiCAD.Model.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;

using GH_IO.Serialization;

using Grasshopper.Kernel;

using Rhino.Geometry;

namespace ArchiCAD.Components {
    public sealed partial class AC_Beam_Settings : AC_StructuralSettingsComponent {
        private sealed partial class SC_Profile_TopCustomCut_BottomCustomCut : AC_Beam_Settings.SC_Profile {
            /// <summary>
            /// Builds three submenus (structure, top end cut, bottom end cut) for the profile state
            /// with custom cuts at both ends. Structure entries keep both cuts custom, top-cut
            /// entries keep the bottom cut custom, and bottom-cut entries keep the top cut custom.
            /// So the target type is always this class's name with one segment swapped.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                // Menu_AppendItem with only a caption returns the parent item, whose DropDown
                // receives the choices below.
                ToolStripMenuItem structures = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);

                // The discard parameters ignore the click sender and event args; only the target
                // state type and the changed-aspect string go to NotifyStateChange.
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Circular, true, false);
                // Profile is the current structure, so this entry has a null handler and its last
                // flag set to true, marking it checked. Clicking it does nothing.
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, null, ImageResources.Settings_Beam_ContextMenu_Profile, true, true);

                ToolStripMenuItem topCut = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);

                // Top-cut entries pass AC_Beam_Settings_Comp_TopEndCut rather than the structure
                // string, so NotifyStateChange is told which aspect moved.
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                // Custom is the current top cut: no handler, shown checked.
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);

                ToolStripMenuItem end = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);

                // Bottom-cut entries keep the top cut custom and the profile structure, changing
                // only the bottom segment of the target type name.
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // Custom is the current bottom cut: no handler, shown checked.
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// Abstract base for all circular beam states, sharing their description, icon, name and
        /// nickname. Concrete subclasses differ only in Guid, the cut types set in CreateInstanceT,
        /// any extra inputs, and menu targets.
        /// </summary>
        private abstract class SC_Circular : AC_Beam_Settings.SC_Base {

            public override string Description {
                get { return Resources.Resources.AC_Beam_Settings_Comp_Circular_Description; }
            }

            public override Guid Guid {
                // A fixed Guid is built on each read. Every concrete subclass shown here overrides
                // it with its own value.
                get { return new Guid("{FEB0C20C-D771-416E-A05F-4D3E0E1CBEBE}"); }
            }

            public override Bitmap Icon {
                // The icon comes from the column settings' circular resource, not a beam-specific
                // one.
                get { return ImageResources.AC_Column_Settings_Comp_Circular_Icon; }
            }

            public override string Name {
                get { return Resources.Resources.AC_Beam_Settings_Comp_Circular_Name; }
            }

            public override string NickName {
                get { return Resources.Resources.AC_Beam_Settings_Comp_Circular_NickName; }
            }

            /// <summary>
            /// Registers the inputs common to every circular state. The second argument is passed
            /// as given: 0, 1 and 3, with 2 left unfilled by this constructor. A subclass
            /// constructor runs after this one, so its extra registrations come after these three.
            /// </summary>
            protected SC_Circular(Guid parentGuid) : base(parentGuid) {
                RegisterInputParam(ParamFactory.BuildingMaterial, 0);
                RegisterInputParam(ParamFactory.Diameter, 1);
                RegisterInputParam(ParamFactory.AnchorPosition, 3);
            }
        }

        /// <summary>
        /// Circular beam with vertical cuts at both ends. It needs no inputs beyond the ones
        /// SC_Circular registers.
        /// </summary>
        private sealed class SC_Circular_TopVerticalCut_BottomVerticalCut : AC_Beam_Settings.SC_Circular {

            /// <summary>
            /// Sealed so no further subclass can change the Guid. Each concrete state returns a
            /// different fixed value.
            /// </summary>
            public sealed override Guid Guid {
                get { return new Guid("{DD5E1539-F05A-480E-9A78-08FAFA7B1BEE}"); }
            }

            public SC_Circular_TopVerticalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid) {
            }

            /// <summary>
            /// Returns a new Settings on every call, wrapping a Beam with basic structure, vertical
            /// top and bottom cuts and IsCircleBased set to true. Because nothing is shared, edits
            /// to one instance cannot affect another.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT() {
                return new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam() {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// The structure submenu switches to the rectangular or profile state with
            /// vertical/vertical cuts. The top-cut submenu goes to horizontal or custom while the
            /// bottom stays vertical. The bottom-cut submenu goes to horizontal or custom while the
            /// top stays vertical.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structures = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);

                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Rectangular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                // Circular is the current structure, so this entry is checked and has no handler.
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

                ToolStripMenuItem topCut = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);

                // Vertical is the current top cut: checked, no handler.
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                ToolStripMenuItem end = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);

                // Vertical is the current bottom cut: checked, no handler.
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular beam with a vertical top cut and a horizontal bottom cut. Like the
        /// vertical/vertical state, it adds no inputs of its own.
        /// </summary>
        private sealed class SC_Circular_TopVerticalCut_BottomHorizontalCut : AC_Beam_Settings.SC_Circular {

            public sealed override Guid Guid {
                get { return new Guid("{B19CB8C8-C332-4634-9D5D-5254A5ABBCEC}"); }
            }

            public SC_Circular_TopVerticalCut_BottomHorizontalCut(Guid parentGuid) : base(parentGuid) {
            }

            /// <summary>
            /// Same as the vertical/vertical default except BottomCutType is Horizontal. The result
            /// is still circle-based and of basic structure.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT() {
                return new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam() {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Horizontal,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Targets follow the same one-aspect rule. For example, choosing Bottom Vertical Cut
            /// goes to SC_Circular_TopVerticalCut_BottomVerticalCut, and choosing Top Custom Cut
            /// goes to SC_Circular_TopCustomCut_BottomHorizontalCut.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structures = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);

                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                // Circular is current: checked, no handler.
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

                ToolStripMenuItem topCut = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);

                // Vertical is the current top cut: checked, no handler.
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                ToolStripMenuItem end = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);

                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                // Horizontal is the current bottom cut: checked, no handler.
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular beam with a vertical top cut and a custom bottom cut. It is the only class here
        /// whose constructor registers an extra input.
        /// </summary>
        private sealed class SC_Circular_TopVerticalCut_BottomCustomCut : AC_Beam_Settings.SC_Circular {

            public sealed override Guid Guid {
                get { return new Guid("{3F007B6B-7D21-494C-A324-A3183F59FAD9}"); }
            }

            /// <summary>
            /// After SC_Circular registers material, diameter and anchor position, this adds the
            /// bottom custom cut input at 7. A state without a custom bottom cut never registers
            /// it, so switching to such a state drops that input.
            /// </summary>
            public SC_Circular_TopVerticalCut_BottomCustomCut(Guid parentGuid)
                : base(parentGuid) {
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            /// <summary>
            /// Same defaults as the other circular states except BottomCutType is Custom, matching
            /// the extra input registered in the constructor.
            /// </summary>
            protected override Settings<ArchiCAD.Model.Settings.Beam> CreateInstanceT() {
                return new Settings<ArchiCAD.Model.Settings.Beam>(new ArchiCAD.Model.Settings.Beam() {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = ArchiCAD.Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Structure entries keep vertical/custom cuts. Top-cut entries keep the bottom custom.
            /// Bottom-cut entries go to vertical or horizontal while the top stays vertical.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu) {
                ToolStripMenuItem structures = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);

                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Rectangular, true, false);
                // Circular is current: checked, no handler.
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular, null, ImageResources.Settings_Beam_ContextMenu_Circular, true, true);
                Menu_AppendItem(structures.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Profile_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure), ImageResources.Settings_Beam_ContextMenu_Profile, true, false);

                ToolStripMenuItem topCut = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);

                // Vertical is the current top cut: checked, no handler.
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut, null, ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topCut.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut), ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);

                ToolStripMenuItem end = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);

                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut, (_, __) => NotifyStateChange(typeof(AC_Beam_Settings.SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut), ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // Custom is the current bottom cut: checked, no handler.
                Menu_AppendItem(end.DropDown, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut, null, ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        private sealed partial class SC_Circular_TopHorizontalCut_BottomVerticalCut : AC_Beam_Settings.SC_Circular {

            /// <summary>
            /// Circular beam with a horizontal top cut and a vertical bottom cut. It returns its
            /// own fixed Guid, sealed against further override.
            /// </summary>
            public sealed override Guid Guid {
                get { return new Guid("{1B86D665-860F-4699-BDB4-9BDA5274FFE0}"); }
            }

            /// <summary>
            /// This constructor adds nothing to the inputs SC_Circular registers, so the material,
            /// diameter and anchor position inputs are the ones it sets up.
            /// </summary>
            public SC_Circular_TopHorizontalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid) {
            }
        }
    }
}
