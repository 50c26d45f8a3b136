/*
 * Provides the revolved-shell settings component, which hands its behaviour to a switchable state
 * object, either a basic or a composite revolved shell. The context menu lists both states, checks
 * the active one and switches state on click. A new instance starts in the composite state. Saving
 * writes a version tag before the base component's data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

using GH_IO.Serialization;
using GH_IO.Types;

using PelbeRen.ArchiCADAttributes;
using PelbeRen.Resources;

namespace PelbeRen
{
	public sealed class AC_RevShellSettingsComponent : AC_StructuralSettingsComponent
	{
		protected override Bitmap Icon { get { return Resources.Resources.Settings_RevolvedShell_General; } }

		public override Guid ComponentGuid {
			get { return new Guid ("{91155F3E-241E-41C7-B2D6-4D20BDB3FAC1}"); }
		}

		/// <summary>
		/// This version tag is written under the component's key on every save.
		/// </summary>
		private readonly GH_Version mVersion = new GH_Version (1, 0, 0);

		public AC_RevShellSettingsComponent () : base (PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Shell_Rev__Settings, PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_ShellRvSet, PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_AC_RevShellSettingsComponent_Define_Settings_of_ARCHICAD_Basic_Revolved_Shell, PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Settings)
		{
		}

		private void OnBasicRevShellClicked (object sender, EventArgs eventArgs)
		{
			SwitchToState (new AC_BasicRevShell (), PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_OnBasicRevShellClicked_Structure);
		}

		private void OnCompositeRevShellClicked (object sender, EventArgs eventArgs)
		{
			SwitchToState (new AC_CompositeRevShell (), PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_OnBasicRevShellClicked_Structure);
		}

		protected override void AppendAdditionalComponentMenuItems (ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems (menu);

			Menu_AppendSeparator (menu);
			ToolStripMenuItem structureDropDown = Menu_AppendItem (menu, PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell);
			// The last argument checks the item whose state is currently active, so the menu
			// reflects which of the two structures is in use.
			Menu_AppendItem (structureDropDown.DropDown, PelbeRen.Resources.Resources.AC_RevShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic, OnBasicRevShellClicked, PelbeRen.Resources.Resources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is AC_BasicRevShell);
			Menu_AppendItem (structureDropDown.DropDown, PelbeRen.Resources.Resources.AC_CompositeRevShell_AC_CompositeRevShell_Composite, OnCompositeRevShellClicked, PelbeRen.Resources.Resources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is AC_CompositeRevShell);
			Menu_AppendSeparator (menu);
		}

		public override IAC_ComponentState CreateDefaultState ()
		{
			// A freshly placed component starts as a composite revolved shell, not a basic one.
			return new AC_CompositeRevShell ();
		}

		public override bool Write (GH_IWriter writer)
		{
			// The version is set before base.Write so it sits alongside the state data the base
			// class stores.
			writer.SetVersion ("AC_RevShellSettingsComponent", mVersion);
			return base.Write (writer);
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				GH_Version version = reader.GetVersion ("AC_RevShellSettingsComponent");
				int majorVersion = version.major;
			} catch (Exception e) {
				// A NullReferenceException raised while reading the version is swallowed so the
				// base data still loads; any other exception propagates.
				if (e.GetType() != typeof(NullReferenceException)) {
					throw;
				}
			}
			return base.Read (reader);
		}
	}
}
