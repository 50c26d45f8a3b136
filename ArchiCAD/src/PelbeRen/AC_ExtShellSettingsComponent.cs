/*
 * A Grasshopper component for extruded shell settings that holds one switchable state, either the
 * basic or the composite shell state. The base class forwards the displayed names and the solve to
 * that state. The context menu offers both states and puts a check mark on the active one.
 * Choosing an item creates a fresh state and passes it to SwitchToState. A component placed
 * without a state starts in the composite state, and Write adds this class's version tag before
 * the base class stores the active state.
 */
using System;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;
using Rhino;

namespace PelbeRen
{
#region ExtSolid

	/// <summary>
	/// Component to define Settings.
	/// </summary>
	public sealed class AC_ExtShellSettingsComponent : AC_StructuralSettingsComponent
	{
		//==========================================================================================================
		protected override System.Drawing.Bitmap Icon
		{
			get { return Resources.Resources.Settings_ExtrudedShell_General; }
		}
		//==========================================================================================================
		public override Guid ComponentGuid
		{
			// A fixed identity for this concrete component; the base settings class returns
			// Guid.Empty.
			get { return new Guid("{937F2E67-9280-4D08-847A-1EB36A553AA2}"); }
		}
		//==========================================================================================================
		//==========================================================================================================
		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		//==========================================================================================================
		//==========================================================================================================
		//==========================================================================================================
		public AC_ExtShellSettingsComponent()
			: base(Resources.Resources.AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_Shell_Ext__Settings,
				Resources.Resources.AC_ExtShellSettingsComponent_AC_ExtShellSettingsComponent_ShellExSet,
				Resources.Resources.AC_BasicExtShell_Description_Define_Settings_of_ARCHICAD_Basic_Extruded_Shell,
				Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
		{
		}
		
		//==========================================================================================================
		private void OnBasicExtShellClicked(object sender, EventArgs eventArgs)
		{
			// A new state instance is created on each click, so the switched-in state starts from
			// fresh inputs. The base SwitchToState does nothing further if the state manager
			// declines the switch.
			SwitchToState(new AC_BasicExtShell(), Resources.Resources.AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure);
		}

		private void OnCompositeExtShellClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CompositeExtShell(), Resources.Resources.AC_ExtShellSettingsComponent_OnBasicExtShellClicked_Structure);
		}

		//==========================================================================================================
		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);

			Menu_AppendSeparator(menu);

			ToolStripMenuItem baseMenu = Menu_AppendItem(menu,
				Resources.Resources.AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Shell);

			// The last argument checks whichever item matches the type of the active state, and
			// the argument before it keeps both items enabled.
			Menu_AppendItem(baseMenu.DropDown, 
				Resources.Resources.AC_ExtShellSettingsComponent_AppendAdditionalComponentMenuItems_Basic, OnBasicExtShellClicked,
				Resources.Resources.Settings_Shell_ContextMenu_Basic, true, StateManager.ActiveState is AC_BasicExtShell);

			Menu_AppendItem(baseMenu.DropDown,
				Resources.Resources.AC_CompositeExtShell_AC_CompositeExtShell_Composite, OnCompositeExtShellClicked,
				Resources.Resources.Settings_Shell_ContextMenu_Composite, true, StateManager.ActiveState is AC_CompositeExtShell);

			Menu_AppendSeparator(menu);
		}
		//==========================================================================================================
		public override IAC_ComponentState CreateDefaultState()
		{
			// The base class calls this when the component enters a document without an active
			// state, so such a component starts with the composite inputs.
			return new AC_CompositeExtShell();
		}
		//==========================================================================================================
		//==========================================================================================================
		//==========================================================================================================
		public override bool Read(GH_IReader reader)
		{
			try
			{
				// The version is read under this class's key. Only a NullReferenceException is
				// swallowed; any other exception propagates. base.Read runs whenever nothing
				// propagated, and it restores the state.
				GH_Version version = reader.GetVersion("AC_ExtShellSettingsComponent");
				switch (version.major)
				{
				}
			}
			catch (Exception readEx)
			{
				if (readEx.GetType() != typeof(System.NullReferenceException))
					throw;
			}

			return base.Read(reader);
		}
		//==========================================================================================================
		//==========================================================================================================
		public override bool Write(GH_IWriter writer)
		{
			// Set before base.Write, so this key sits in the same writer as the keys of the base
			// classes.
			writer.SetVersion("AC_ExtShellSettingsComponent", mVersion);

			return base.Write(writer);
		}
		//==========================================================================================================
	}
	#endregion
}
