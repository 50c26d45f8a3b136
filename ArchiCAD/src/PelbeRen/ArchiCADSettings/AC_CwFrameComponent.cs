/*
 * Grasshopper component that defines curtain wall frame settings as a switchable state: its
 * context menu selects a Generic, Invisible or Butt glazed frame, or a GDL library part. The
 * library part route runs through callbacks: ArchiCADLibPartManager returns the default part, then
 * its parameters, and only then is an AC_CwFrameGDL state built and activated. Choosing a part by
 * hand opens a selector dialog instead. Saving stores only this component's version; everything
 * else is left to the base class.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using WinForms = System.Windows.Forms;


namespace PelbeRen.ArchiCADSettings
{
	public sealed class AC_CwFrameComponent : AC_StructuralSettingsComponent
	{
		/// <summary>
		/// Written on every save; Read does not yet act on any version value.
		/// </summary>
		private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

		/// <summary>
		/// Grasshopper identifies the component type in saved documents by this GUID, so it must
		/// stay fixed.
		/// </summary>
		public override Guid ComponentGuid { get { return new Guid("{913A568C-3FDC-469C-A5CC-023798C20ADE}"); } }

		protected override System.Drawing.Bitmap Icon
        {
            get
            {
				return Resources.Resources.Settings_CWFrame_General;
            }
        }

		public AC_CwFrameComponent() : 
			base(
				Resources.Resources.AC_CwFrameSettings_TypeDescription_CW_Frame_Settings,
				Resources.Resources.AC_CwFrameComponent_AC_CwFrameComponent_CWFSet,
				Resources.Resources.AC_CwFrameComponent_AC_CwFrameComponent_Define_Settings_of_ARCHICAD_Curtain_Wall_Frame,
				Resources.Resources.AC_ARCHICAD,
				Resources.Resources.AC_Settings
			) { }

		/// <summary>
		/// Each type handler switches to a new state instance and passes the same "type of frame"
		/// caption resource.
		/// </summary>
		private void OnCwFramButtGlazedClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CwFrameButtGlazed(), Resources.Resources.AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame);
		}

		private void OnCwFrameInvisibleClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CwFrameInvisible(), Resources.Resources.AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame);
		}

		private void OnCwFramGenericClicked(object sender, EventArgs eventArgs)
		{
			SwitchToState(new AC_CwFrameGeneric(), Resources.Resources.AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame);
		}

		/// <summary>
		/// The cast relies on the active state being a GDL state, which holds because the menu item
		/// that calls this is only added in that case.
		/// </summary>
		private void OnLibPartSelectorCallback(object sender, EventArgs eventArgs)
		{
			var libPartSelector = new ACLibPartSelector(API_ElemTypeID.API_CurtainWallFrameID, ((IAC_GDLComponentState)StateManager.ActiveState).LibPart);
			libPartSelector.ShowDialog();

			// If the dialog is cancelled, the current state is kept unchanged.
			if (libPartSelector.DialogResult == WinForms.DialogResult.OK)
			{
				var clonedSettings = new AC_CwFrameGDL() { LibPart = libPartSelector.SelectedLibPart };
				SwitchToState(clonedSettings);
			}
		}

		/// <summary>
		/// Starts the two-step request chain that ends in OnDefaultLibPartParamsCallback.
		/// </summary>
		private void OnCwFrameLibPartClicked(object sender, EventArgs eventArgs)
		{
			ArchiCADLibPartManager.Instance.GetDefaultLibPart(new GetDefaultLibPartArgs
			{
				Type = API_ElemTypeID.API_CurtainWallFrameID,
				Callback = new GetDefaultLibPartDelegate(OnDefaultLibPartCallback),
			});
		}

		/// <summary>
		/// Asks for the parameters of the default part and continues in
		/// OnDefaultLibPartParamsCallback.
		/// </summary>
		private void OnDefaultLibPartCallback(GrassHopperConnection.LibPartManaged defaultLibPart)
		{
			ArchiCADLibPartManager.Instance.GetLibPartParams(new GetLibPartParamsArgs
			{
				LibPart = defaultLibPart,
				Callback = new GetLibPartParamsDelegate(OnDefaultLibPartParamsCallback),
			});
		}

		private void OnDefaultLibPartParamsCallback(GrassHopperConnection.LibPartManaged libPart, System.Collections.Generic.List<GrassHopperConnection.ParameterDataManaged> libPartParams)
		{
			// The parameters are attached to the part before it is wrapped in the new state, so
			// the state holds a part that already has its parameters.
			libPart.Params = libPartParams;
			var clonedSettings = new AC_CwFrameGDL() { LibPart = libPart };
			SwitchToState(clonedSettings);
		}

		/// <summary>
		/// The check mark of each type item follows the type of the active state; the three type
		/// items are always enabled, while the library part items are enabled only when IsConnected
		/// is true.
		/// </summary>
		protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
			base.AppendAdditionalComponentMenuItems(menu);
			Menu_AppendSeparator(menu);

			var canvasMenuItem = Menu_AppendItem(menu, Resources.Resources.AC_CwFrameComponent_OnCwFramButtGlazedClicked_Type_of_ARCHICAD_CW_Frame);

			Menu_AppendItem(canvasMenuItem.DropDown, Resources.Resources.AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Generic, OnCwFramGenericClicked, Resources.Resources.Settings_CWFrame_ContextMenu_Generic, true, StateManager.ActiveState is AC_CwFrameGeneric);
			Menu_AppendItem(canvasMenuItem.DropDown, Resources.Resources.AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Invisible, OnCwFrameInvisibleClicked, Resources.Resources.Settings_CWFrame_ContextMenu_Invisible,	true, StateManager.ActiveState is AC_CwFrameInvisible);
			Menu_AppendItem(canvasMenuItem.DropDown, Resources.Resources.AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Butt_glazed, OnCwFramButtGlazedClicked, Resources.Resources.Settings_CWFrame_ContextMenu_ButtGlazed, true, StateManager.ActiveState is AC_CwFrameButtGlazed);
			Menu_AppendItem(canvasMenuItem.DropDown, Resources.Resources.AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Library_Part, OnCwFrameLibPartClicked, Resources.Resources.Settings_CW_Context_LibPart, IsConnected, StateManager.ActiveState is AC_CwFrameGDL);

			Menu_AppendSeparator(menu);
			// The part selector is offered only for GDL states, as OnLibPartSelectorCallback
			// requires.
			if (StateManager.ActiveState is IAC_GDLComponentState)
			{
				Menu_AppendItem(menu, Resources.Resources.AC_CwFrameComponent_AppendAdditionalComponentMenuItems_Select_ARCHICAD_Library_Part, OnLibPartSelectorCallback, IsConnected);
			}
			Menu_AppendSeparator(menu);
		}

		/// <summary>
		/// A new component, or one without a restored state, starts as a Generic frame.
		/// </summary>
		public override IAC_ComponentState CreateDefaultState()
		{
			return new AC_CwFrameGeneric();
		}

		/// <summary>
		/// Reads the version key, then ignores it since the switch has only a default case; a
		/// NullReferenceException is ignored, any other exception is rethrown, and base.Read always
		/// runs.
		/// </summary>
		public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
				GH_IO.Types.GH_Version version = reader.GetVersion("AC_CwFrameSettingsComponent");
				switch (version.major)
				{
					default:
						break;
				}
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

		public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
			writer.SetVersion("AC_CwFrameSettingsComponent", mVersion);

			return base.Write(writer);
		}
	}
}
