/*
 * Defines the rectangular basic-beam state whose top and bottom ends both use vertical cuts. It
 * registers only the SC_Rectangular inputs, and CreateInstanceT gives its starting settings.
 * AppendMenuItems offers the Structure, Top End Cut and Bottom End Cut submenus. Each live entry
 * calls NotifyStateChange with the type of the sibling state that differs in just that setting,
 * while the entries matching this state have no handler.
 */
using System;
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Model;
using ArchiCAD.Types;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    partial class AC_Beam_Settings
    {
        private sealed class SC_Rectangular_TopVerticalCut_BottomVerticalCut : SC_Rectangular
        {
            /// <summary>
            /// Replaces the Guid of SC_Rectangular with a fixed value specific to this state.
            /// </summary>
            public override Guid Guid => new Guid("{36CF6801-E77C-48F0-9A78-CC1BD2413AF2}");
            public SC_Rectangular_TopVerticalCut_BottomVerticalCut(Guid parentGuid) : base(parentGuid) { }

            /// <summary>
            /// Both ends are Vertical and IsCircleBased is false; no cut type is Custom, which
            /// matches a constructor that registers no custom-cut inputs.
            /// </summary>
            protected override Settings<Model.Settings.Beam> CreateInstanceT() =>
                new Settings<Model.Settings.Beam>(new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    BottomCutType = Model.Settings.Beam.AC_Beam_CutTypes.Vertical,
                    IsCircleBased = false
                });

            /// <summary>
            /// Here Rectangular, Top Vertical and Bottom Vertical are the current choices, so those
            /// three entries are the inert ones.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var mainMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_Rectangular,
                    true,
                    true
                );
                // Shape switches keep both vertical cuts; for example, Circular leads to
                // SC_Circular_TopVerticalCut_BottomVerticalCut.
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Circular
                );
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopVerticalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Profile
                );
                var startCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical,
                    true,
                    true
                );
                // Top-cut switches keep the rectangular shape and the vertical bottom cut.
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopHorizontalCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal
                );
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom
                );
                var endCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical,
                    true,
                    true
                );
                // Example: Horizontal leads to SC_Rectangular_TopVerticalCut_BottomHorizontalCut,
                // which keeps TopCutType Vertical and IsCircleBased false and changes only
                // BottomCutType.
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal
                );
                // Custom leads to the rectangular state with a vertical top cut and a custom
                // bottom cut.
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom
                );
            }
        }
    }
}
