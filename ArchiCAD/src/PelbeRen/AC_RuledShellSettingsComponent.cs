/*
 * A Grasshopper component for ruled shell settings that delegates its inputs and solving to a
 * swappable state object, either the basic or the composite ruled shell. The context menu lets the
 * user switch between the two states and shows which one is active, and a new component starts in
 * the composite state. On save it writes a version entry before the base data. On load it reads
 * that entry back, but still accepts files written without it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class AC_RuledShellSettingsComponent : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon
        {
            get { return PelbeRen.Resources.Resources.Settings_RuledShell_General; }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{C3C485A2-D527-489F-9D3F-81774761F8E8}"); }
        }

        /// <summary>
        /// Version stored under this component's key in Write; Read only looks it up.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        public AC_RuledShellSettingsComponent()
            : base(
                PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_Shell_Ruled_Settings,
                PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_AC_RuledShellSettingsComponent_ShellRuSet,
                PelbeRen.Resources.Resources.AC_BasicRulShell_Description_Define_Settings_of_ARCHICAD_Basic_Ruled_Shell,
                PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Settings)

        {
        }

        /// <summary>
        /// Switches to a fresh basic state. The state is built anew on each click, so its values
        /// start from defaults.
        /// </summary>
        private void OnBasicRulShellClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_BasicRulShell(), PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_OnBasicRulShellClicked_Structure);
        }

        /// <summary>
        /// Switches to a fresh composite state with the same switch label as the basic handler.
        /// </summary>
        private void OnCompositeRulShellClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_CompositeRulShell(), PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_OnBasicRulShellClicked_Structure);
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            // Submenu with one entry per state. The last argument checks the entry whose type
            // matches StateManager.ActiveState.
            ToolStripMenuItem rulshellsettings = Menu_AppendItem(menu, PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell);
            Menu_AppendItem(rulshellsettings.DropDown, PelbeRen.Resources.Resources.AC_RuledShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic, OnBasicRulShellClicked, PelbeRen.Resources.Resources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is AC_BasicRulShell);
            Menu_AppendItem(rulshellsettings.DropDown, PelbeRen.Resources.Resources.AC_CompositeRulShell_AC_CompositeRulShell_Composite, OnCompositeRulShellClicked, PelbeRen.Resources.Resources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is AC_CompositeRulShell);
            Menu_AppendSeparator(menu);
        }

        public override IAC_ComponentState CreateDefaultState()
        {
            // New components start in the composite state, not the basic one.
            return new AC_CompositeRulShell();
        }

        public override bool Read(GH_IReader reader)
        {
            // A NullReferenceException from the version lookup is swallowed, so files without this
            // key still reach base.Read. Any other exception propagates.
            try
            {
                GH_Version version = reader.GetVersion("AC_RuledShellSettingsComponent");
                int _ = version.major; //for later use in this version
            }
            catch(Exception exception)
            {
                if (exception.GetType() != typeof(NullReferenceException)) //Not upgrade the component
                {
                    throw; //re - throw exception
                }
            }
            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Written before base.Write so the version entry sits alongside the base data that
            // Read later loads.
            writer.SetVersion("AC_RuledShellSettingsComponent", mVersion);
            return base.Write(writer);
        }
    }
}
