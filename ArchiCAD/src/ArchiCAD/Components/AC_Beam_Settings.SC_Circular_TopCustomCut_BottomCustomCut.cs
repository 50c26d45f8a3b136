/*
 * Defines one state of the beam settings component: a circle-based basic beam whose top and bottom
 * ends both use custom cuts. The constructor adds the two custom-cut inputs, and CreateInstanceT
 * supplies the beam settings this state starts from. AppendMenuItems builds a context menu with
 * Structure, Top End Cut and Bottom End Cut submenus. Picking an entry other than the current one
 * calls NotifyStateChange with the type of the sibling state to switch to, so the class only has
 * to name its neighbour states.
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
        private sealed class SC_Circular_TopCustomCut_BottomCustomCut : SC_Circular
        {
            /// <summary>
            /// Builds a new Guid from the same fixed literal on every read, so the value stays the
            /// same for this state type.
            /// </summary>
            public override Guid Guid => new Guid("{056EBB56-4407-415A-9C0A-BBE5DC0A848F}");

            public SC_Circular_TopCustomCut_BottomCustomCut(Guid parentGuid) : base(parentGuid)
            {
                // The base constructor runs first, so these two inputs are registered after the
                // ones SC_Circular adds; positions 6 and 7 go with the Custom top and bottom cut
                // types set in CreateInstanceT.
                RegisterInputParam(ParamFactory.TopCustomCut, 6);
                RegisterInputParam(ParamFactory.BottomCustomCut, 7);
            }

            /// <summary>
            /// A new settings object is built on each call; IsCircleBased true gives the circular
            /// shape, and both cut types are Custom to match the inputs the constructor registers.
            /// </summary>
            protected override Settings<Model.Settings.Beam> CreateInstanceT()
                => new Settings<Model.Settings.Beam>(new Model.Settings.Beam
                {
                    BeamType = AC_Elem_Structure.AC_Basic,
                    TopCutType = Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    BottomCutType = Model.Settings.Beam.AC_Beam_CutTypes.Custom,
                    IsCircleBased = true
                });

            /// <summary>
            /// Each submenu changes one setting only: Structure entries swap the shape and keep
            /// both custom cuts, and each cut submenu keeps the circular shape and the other end's
            /// cut.
            /// </summary>
            public override void AppendMenuItems(ToolStripDropDown menu)
            {
                var mainMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Structure);
                // Example: choosing Rectangular here moves to
                // SC_Rectangular_TopCustomCut_BottomCustomCut, so only the cross-section changes;
                // the second argument names which setting changed.
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Rectangular,
                    (s, a) => NotifyStateChange(typeof(SC_Rectangular_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Rectangular
                );
                // Circular is the current shape, so this entry has no click handler and gets the
                // two trailing true flags, which only the entries matching this state receive.
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Circular,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_Circular,
                    true,
                    true
                );
                Menu_AppendItem(mainMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_Profile,
                    (s, a) => NotifyStateChange(typeof(SC_Profile_TopCustomCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_Structure),
                    Resources.ImageResources.Settings_Beam_ContextMenu_Profile
                );
                // In the top-cut submenu, Vertical and Horizontal switch to circular states that
                // keep BottomCustomCut, and Custom is the current top cut, so it has no handler.
                var startCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopEndCut);
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopVerticalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Vertical
                );
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopHorizontalCut_BottomCustomCut), Resources.Resources.AC_Beam_Settings_Comp_TopEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Horizontal
                );
                Menu_AppendItem(startCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_TopCustomCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_StartCut_Custom,
                    true,
                    true
                );
                // The bottom-cut submenu mirrors the top one: each switch keeps TopCustomCut and
                // the circular shape, and the Custom entry stands for this state.
                var endCutMenu = Menu_AppendItem(menu, Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomEndCut);
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomVerticalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomVerticalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Vertical
                );
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomHorizontalCut,
                    (s, a) => NotifyStateChange(typeof(SC_Circular_TopCustomCut_BottomHorizontalCut), Resources.Resources.AC_Beam_Settings_Comp_BottomEndCut),
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Horizontal
                );
                Menu_AppendItem(endCutMenu.DropDown,
                    Resources.Resources.AC_Beam_Settings_Comp_ContextMenu_BottomCustomCut,
                    null,
                    Resources.ImageResources.Settings_Beam_ContextMenu_EndCut_Custom,
                    true,
                    true
                );
            }
        }
    }
}
