/*
 * Defines part of the column settings component's nested states, where each SC_ type stands for
 * one mix of cross-section (rectangular or circular) and top and bottom end-cut kind. A state's
 * constructor registers its input parameters at fixed indices: the rectangular base fills slots 0
 * to 5, and the custom-cut states add TopCustomCut at 6 and BottomCustomCut at 7. CreateInstanceT
 * builds default column settings whose cut types and IsCircleBased flag match the state.
 * AppendMenuItems builds a three-part context menu. Each entry there names a sibling state that
 * differs in one choice, and picking it calls NotifyStateChange with that type, so the component
 * changes one choice at a time.
 */
namespace ArchiCAD.Components
{
    using ArchiCAD.Base;
    using ArchiCAD.Model.Settings;
    using ArchiCAD.Types;
    using ArchiCAD;
    using ArchiCAD.Resources;
    using Resources = ArchiCAD.Resources;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Grasshopper.Kernel;

    public sealed partial class AC_Column_Settings : AC_StructuralSettingsComponent
    {
        private sealed partial class SC_Circular_TopCustomCut_BottomVerticalCut : SC_Circular
        {
            /// <summary>
            /// Builds the Structure, Top End Cut and Bottom End Cut submenus for the circular state
            /// with a custom top cut and a vertical bottom cut. Each option targets the state that
            /// keeps the other two choices unchanged.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                // The parent item has a null handler and only acts as a container; the options go
                // into the DropDown of the item it returns.
                ToolStripMenuItem structureSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                // Switching to rectangular keeps both cuts, so the target is the rectangular state
                // with a custom top cut and a vertical bottom cut. The second argument names the
                // choice that changed.
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);
                // This entry is the current structure, so it has no handler and is the only
                // Structure option whose last flag is true.
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (sender, arg) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                // Top cut options keep the circular section and the vertical bottom cut and vary
                // only the top cut type.
                ToolStripMenuItem topEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                // Custom is this state's top cut, so the entry is marked and does nothing when
                // clicked.
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                ToolStripMenuItem bottomEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);
                // For example, picking Horizontal here moves from TopCustomCut_BottomVerticalCut
                // to TopCustomCut_BottomHorizontalCut, leaving section and top cut as they are.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                // The current bottom cut is vertical, so this entry carries no handler.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular column state with a custom top cut and a horizontal bottom cut.
        /// </summary>
        private sealed class SC_Circular_TopCustomCut_BottomHorizontalCut : SC_Circular
        {
            /// <summary>
            /// Fixed identity of this state; the getter parses the same literal on every read, so
            /// repeated reads compare equal.
            /// </summary>
            public override Guid Guid { get => new Guid("{9BF9D1B9-BA99-4C71-9AA8-93FFC008A731}"); }

            /// <summary>
            /// The base constructor runs first and registers its inputs. This state then adds the
            /// top custom cut input only, because a horizontal bottom cut takes no extra input.
            /// </summary>
            public SC_Circular_TopCustomCut_BottomHorizontalCut(Guid parentGuid)
                : base(parentGuid)
            {
                // Index 6 places the custom cut input after the shared section inputs.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
            }

            /// <summary>
            /// Supplies the default settings for this state. The cut types and the circle flag here
            /// must agree with the class, because the menu below marks entries on that basis.
            /// </summary>
            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                // AC_Basic is the column type in every state shown here; only the cut types and
                // IsCircleBased vary between them.
                return new Settings<Model.Settings.Column>(new Model.Settings.Column()
                {
                    ColumnType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Custom,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Horizontal,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Same menu layout as the other states, with Circular, Custom top and Horizontal
            /// bottom as the marked entries.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                // Moving to rectangular keeps the custom top and horizontal bottom cuts.
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (sender, arg) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                ToolStripMenuItem topEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Each top cut option keeps the horizontal bottom cut, so only the top part of the
                // target type name changes.
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                ToolStripMenuItem bottomEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);
                // Horizontal is the current bottom cut, so it is marked and has no handler.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, true);
                // Picking Vertical goes to the circular state with a custom top cut and a vertical
                // bottom cut, leaving the top cut unchanged.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        /// <summary>
        /// Circular column state with custom cuts at both ends, so it needs inputs for both cut
        /// definitions.
        /// </summary>
        private sealed class SC_Circular_TopCustomCut_BottomCustomCut : SC_Circular
        {
            /// <summary>
            /// Distinct fixed identifier for the state with both ends cut custom.
            /// </summary>
            public override Guid Guid { get => new Guid("{A527AB4F-5AC0-4850-8AD8-D5473904BF2B}"); }

            /// <summary>
            /// Registers both custom cut inputs after the base ones. Leaving the custom top and
            /// bottom cuts to another state removes these slots, because the target state registers
            /// neither.
            /// </summary>
            public SC_Circular_TopCustomCut_BottomCustomCut(Guid parentGuid)
                : base(parentGuid)
            {
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
                // Index 7 follows the top custom cut at 6, keeping top before bottom in the input
                // order.
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            /// <summary>
            /// Both cut types are Custom here, matching the two extra inputs registered in the
            /// constructor.
            /// </summary>
            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                return new Settings<Model.Settings.Column>(new Model.Settings.Column()
                {
                    ColumnType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Custom,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Custom,
                    IsCircleBased = true
                });
            }

            /// <summary>
            /// Custom is the marked option in both the top and bottom submenus, and Circular is
            /// marked in the structure submenu.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, false);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, null, Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, true);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (sender, arg) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                ToolStripMenuItem topEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Switching the top cut to horizontal keeps the custom bottom cut, so the
                // horizontal top state it reaches still has a custom bottom end.
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, true);
                ToolStripMenuItem bottomEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);
                // Leaving a custom bottom cut goes to a state with only the top custom input, so
                // the bottom custom input slot at index 7 is not registered there.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, false);
                // The current bottom cut is custom, so it is marked and inert.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, true);
            }
        }

        /// <summary>
        /// Shared base for rectangular column states: it supplies their description, icon, names
        /// and the six section inputs. Each sealed subclass adds its cut types, identifier and
        /// menu.
        /// </summary>
        private abstract class SC_Rectangular : SC_Base
        {
            /// <summary>
            /// Description, icon and names come from resources and are the same for every
            /// rectangular state; the end cut choice does not change them.
            /// </summary>
            public override string Description { get => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Description; }

            /// <summary>
            /// Identifier on the abstract base; each sealed rectangular state shown here overrides
            /// it with its own.
            /// </summary>
            public override Guid Guid { get => new Guid("{3B4EFF69-8DD6-4E3D-8C6B-AC723B42F6B2}"); }

            public override Bitmap Icon { get => Resources.ImageResources.AC_Column_Settings_Comp_Rectangular_Icon; }

            public override string Name { get => Resources.Resources.AC_Column_Settings_Comp_Rectangular_Name; }

            public override string NickName { get => Resources.Resources.AC_Column_Settings_Comp_Rectangular_NickName; }


            /// <summary>
            /// Protected because only the concrete cut-combination states create it. It runs after
            /// SC_Base's constructor, which receives the parent component's Guid.
            /// </summary>
            protected SC_Rectangular(Guid parentGuid) : base(parentGuid)
            {
                // The inputs fill indices 0 to 5 in a fixed order, and custom-cut inputs in other
                // states start at 6 after them.
                RegisterInputParam(ParamFactory.BuildingMaterial, 0);
                RegisterInputParam(ParamFactory.Depth, 1);
                RegisterInputParam(ParamFactory.Width, 2);
                RegisterInputParam(ParamFactory.VeneerMaterial, 3);
                RegisterInputParam(ParamFactory.VeneerThickness, 4);
                RegisterInputParam(ParamFactory.AnchorPosition, 5);
            }
        }

        /// <summary>
        /// Rectangular column with vertical cuts at both ends, using only the six shared inputs.
        /// </summary>
        private sealed class SC_Rectangular_TopVerticalCut_BottomVerticalCut : SC_Rectangular
        {
            public override Guid Guid { get => new Guid("{91F27B1C-328E-4ABC-AE88-E8B4EFE23732}"); }

            /// <summary>
            /// Empty body: neither end has a custom cut, so the base's six inputs are the whole
            /// input set.
            /// </summary>
            public SC_Rectangular_TopVerticalCut_BottomVerticalCut(Guid parentGuid)
                : base(parentGuid)
            {
            }

            /// <summary>
            /// Default settings mark both ends as vertical cuts on a section that is not
            /// circle-based.
            /// </summary>
            protected override Settings<Model.Settings.Column> CreateInstanceT()
            {
                return new Settings<Model.Settings.Column>(new Model.Settings.Column()
                {
                    ColumnType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical,
                    BottomCutType = Model.Settings.Column.AC_Column_CutTypes.Vertical,
                    IsCircleBased = false
                });
            }

            /// <summary>
            /// Rectangular is marked in the structure submenu, and Vertical is marked in both cut
            /// submenus. Every other entry switches one of those three choices.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                ToolStripMenuItem structureSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Structure, null);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Rectangular, null, Resources.ImageResources.Settings_Column_ContextMenu_Rectangular, true, true);
                // Switching to circular keeps both vertical cuts.
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Circular, (sender, arg) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Circular, true, false);
                Menu_AppendItem(structureSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_Profile, (sender, arg) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_Structure), Resources.ImageResources.Settings_Column_ContextMenu_Profile, true, false);
                ToolStripMenuItem topEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopEndCut, null);
                // Choosing a horizontal top cut keeps the vertical bottom cut.
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal, true, false);
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopVerticalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical, true, true);
                // Choosing a custom top cut leads to a state that registers the custom cut input
                // on top of the six shared ones.
                Menu_AppendItem(topEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_TopCustomCut, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Column_Settings_Comp_TopEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom, true, false);
                ToolStripMenuItem bottomEndCutSubMenu = Menu_AppendItem(menu, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomEndCut, null);
                // Changing only the bottom cut to horizontal leads to the rectangular state
                // defined just below.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomHorizontalCut, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal, true, false);
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomVerticalCut, null, Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical, true, true);
                // A custom bottom cut leads to a state with the vertical top cut kept and an added
                // bottom custom cut input.
                Menu_AppendItem(bottomEndCutSubMenu.DropDown, Resources.Resources.AC_Column_Settings_Comp_ContextMenu_BottomCustomCut, (sender, arg) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Column_Settings_Comp_BottomEndCut), Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom, true, false);
            }
        }

        private sealed partial class SC_Rectangular_TopVerticalCut_BottomHorizontalCut : SC_Rectangular
        {
            /// <summary>
            /// Identifier for the rectangular state with a vertical top cut and a horizontal bottom
            /// cut.
            /// </summary>
            public override Guid Guid { get => new Guid("{80B051AF-2A0B-42AE-8CB8-947A42E83CB3}"); }

            /// <summary>
            /// Empty body: neither end is a custom cut, so only the six inputs registered by
            /// SC_Rectangular apply.
            /// </summary>
            public SC_Rectangular_TopVerticalCut_BottomHorizontalCut(Guid parentGuid)
                : base(parentGuid)
            {
            }
        }
    }
}
