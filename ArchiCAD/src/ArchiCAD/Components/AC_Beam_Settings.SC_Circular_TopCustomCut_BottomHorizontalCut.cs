/*
 * Defines the state for a circle-based basic beam with a custom top cut and a horizontal bottom
 * cut. CreateInstanceT gives the starting beam settings. AppendMenuItems builds the Structure, Top
 * End Cut and Bottom End Cut submenus. Each entry except the current one calls NotifyStateChange
 * with the sibling state type that differs in just that one setting.
 */
using System.Windows.Forms;
using ArchiCAD.Base;
using ArchiCAD.Model;
using ArchiCAD.Types;
using Grasshopper.Kernel;

namespace ArchiCAD.Components
{
    partial class AC_Beam_Settings
    {
        private sealed partial class SC_Circular_TopCustomCut_BottomHorizontalCut : SC_Circular
        {
            /// <summary>
            /// The Circular variant uses BeamType AC_Basic here, as the custom/custom circular
            /// variant does; IsCircleBased is the only circular flag this instance sets.
            /// </summary>
            protected override Settings<Model.Settings.Beam> CreateInstanceT()
                => new Settings<Model.Settings.Beam>(new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    BottomCutType = Model.Settings.Beam.AC_Beam_CutTypes.Horizontal,
                    IsCircleBased = true
                });

            /// <summary>
            /// Compared with the custom/custom state, the current bottom cut here is Horizontal.
            /// The inert entry in the bottom submenu therefore moves to Horizontal, and Custom
            /// becomes a live switch.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var mainMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                // Switching shape keeps both cuts: Rectangular leads to
                // SC_Rectangular_TopCustomCut_BottomHorizontalCut, and Profile leads to
                // SC_Profile_TopCustomCut_BottomHorizontalCut.
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Rectangular
                );
                // Circular is the current shape, so it has no handler and carries the two trailing
                // true flags.
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_Circular,
                    true,
                    true
                );
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Profile
                );
                var startCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                // Top-cut switches keep BottomHorizontalCut; for example, Vertical leads to
                // SC_Circular_TopVerticalCut_BottomHorizontalCut.
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical
                );
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal
                );
                // Custom is the current top cut, so choosing it does nothing.
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    true
                );
                var endCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical
                );
                // Horizontal is the current bottom cut, so this is the inert entry that carries
                // the trailing flags.
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal,
                    true,
                    true
                );
                // Choosing Custom returns to SC_Circular_TopCustomCut_BottomCustomCut, and that
                // state's constructor adds the BottomCustomCut input at position 7.
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom
                );
            }
        }
    }
}
