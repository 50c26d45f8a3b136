/*
 * Hosts the ARCHICAD fill settings component, which hands its inputs and outputs to one of four
 * sub-component states: drafting, cover, cut, and cut building material. The context menu switches
 * between these states and checks the entry whose type matches the active state. A new component
 * starts in the drafting state. Serialization writes a version tag ahead of the base data and
 * reads it back, tolerating a null reference while doing so.
 */
using System;
using System.Windows.Forms;
using PelbeRen.ArchiCADSettings;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
	/// <summary>
	/// Component that collects data for ArchiCAD fill settings.
	/// </summary>
	public sealed class AC_HatchSettingsComponent : AC_StructuralSettingsComponent
	{
		#region Properties

		protected override System.Drawing.Bitmap Icon
		{
			get { return Resources.Resources.Settings_Hatch_General; }
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{F6A5E07A-6A34-4231-AF47-C9D3DDBCEF84}"); }
		}

		#endregion

		#region Constructors

		public AC_HatchSettingsComponent()
			: base(
				Resources.Resources.AC_HatchSettings_TypeDescription_Fill_Settings,
				Resources.Resources.AC_HatchSettingsComponent_AC_HatchSettingsComponent_FillSet,
				Resources.Resources.AC_HatchSettingsComponent_AC_HatchSettingsComponent_Define_Settings_of_ARCHICAD_Fill,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Settings)
		{
		}

		#endregion

		#region Menu
		
		private void OnDraftingHatchClicked(object sender, EventArgs eventArgs)
		{
			// Every handler builds a fresh state object and passes the same category resource to
			// SwitchToState.
			SwitchToState(new AC_DraftingHatch(), Resources.Resources.AC_HatchSettingsComponent_OnDraftingHatchClicked_Category);
		}
		
		private void OnCoverHatchClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CoverHatch(), Resources.Resources.AC_HatchSettingsComponent_OnDraftingHatchClicked_Category);
		}
		
		private void OnCutHatchClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CutHatch(), Resources.Resources.AC_HatchSettingsComponent_OnDraftingHatchClicked_Category);
		}
		
		private void OnCutMatHatchClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CutMatHatch(), Resources.Resources.AC_HatchSettingsComponent_OnDraftingHatchClicked_Category);
		}
		
		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);

			// A submenu with one item per state; the last argument of each item checks it when
			// StateManager.ActiveState is of that item's type.
			ToolStripMenuItem fillMenu = Menu_AppendItem(menu, Resources.Resources.AC_HatchSettingsComponent_AppendAdditionalComponentMenuItems_Category_of_ARCHICAD_Fill_, null);

			Menu_AppendItem(fillMenu.DropDown, Resources.Resources.AC_HatchSettingsComponent_AppendAdditionalComponentMenuItems_Drafting, OnDraftingHatchClicked, Resources.Resources.Settings_Hatch_ContextMenu_Drafting, true, StateManager.ActiveState is AC_DraftingHatch);
			
			Menu_AppendItem(fillMenu.DropDown, Resources.Resources.AC_HatchSettingsComponent_AppendAdditionalComponentMenuItems_Cover, OnCoverHatchClicked, Resources.Resources.Settings_Hatch_ContextMenu_Cover, true, StateManager.ActiveState is AC_CoverHatch);

			Menu_AppendItem(fillMenu.DropDown, Resources.Resources.AC_HatchSettingsComponent_AppendAdditionalComponentMenuItems_Cut, OnCutHatchClicked, Resources.Resources.Settings_Hatch_ContextMenu_Cut, true, StateManager.ActiveState is AC_CutHatch);

			Menu_AppendItem(fillMenu.DropDown, Resources.Resources.AC_HatchSettingsComponent_AppendAdditionalComponentMenuItems_Cut_Building_Material, OnCutMatHatchClicked, Resources.Resources.Settings_Hatch_ContextMenu_CutBuildingMaterial, true, StateManager.ActiveState is AC_CutMatHatch);
		}

		#endregion

		public override IAC_ComponentState CreateDefaultState()
		{
			// Drafting is the initial state for a newly created component.
			return new AC_DraftingHatch();
		}

		private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

		public override bool Read(GH_IReader reader)
		{
			// A NullReferenceException raised while reading the version is swallowed and loading
			// continues with base.Read; any other exception type is rethrown.
			try
			{
				GH_Version readVersion = reader.GetVersion("AC_HatchSettingsComponent");
				int majorVersion = readVersion.major;
			}
			catch (Exception exception)
			{
				if (exception.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}
			return base.Read(reader);
		}

		public override bool Write(GH_IWriter writer)
		{
			// The key must match the one Read looks up, and the version is written before the base
			// component data.
			writer.SetVersion("AC_HatchSettingsComponent", mVersion);

			return base.Write(writer);
		}

	}
}
