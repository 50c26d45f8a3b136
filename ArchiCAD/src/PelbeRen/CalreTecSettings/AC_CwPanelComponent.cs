using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using GrassHopperConnection;
using Grasshopper;

namespace PelbeRen.CalreTecSettings
{
    /// <summary>
    /// Provides safe functionality for AC_CwPanelComponent.
    /// </summary>
    public sealed class AC_CwPanelComponent : AC_StructuralSettingsComponent
    {
        // Version for writer and reader
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        /// <summary>
        /// Gets the component ID.
        /// </summary>
        override public Guid ComponentGuid
        {
            // This identifier must stay fixed, or existing definitions will no longer find this
            // component.
            get { return new Guid("{6FC78EE0-5E2F-48A7-9F08-1B8082A084F4}"); }
        }

        /// <summary>
        /// Gets the component icon.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.Resources.Settings_CWPanel_Generic;
            }
        }

        /// <summary>
        /// Constructor of AC_CwPanelComponent.
        /// </summary>
        public AC_CwPanelComponent()
            : base(Resources.Resources.AC_CwPanelSettings_TypeDescription_CW_Panel_Settings,
                Resources.Resources.AC_GenericCwPanel_NickName_CWPSet,
                Resources.Resources.AC_GenericCwPanel_Description_Define_Settings_of_CALRETEC_Curtain_Wall_Panel,
                Resources.Resources.AC_CALRETEC,
                Resources.Resources.AC_Settings)
        {
        }

        /// <summary>
        /// Handles Generic CW Panel's click action in the context menu.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="eventArgs">Event args.</param>
        void OnGenericCwPanelClicked(object sender, EventArgs eventArgs)
        {
            // Choosing Generic switches state at once, with no round trip to the host application.
            SwitchToState(new AC_GenericCwPanel(), Resources.Resources.AC_CwPanelComponent_OnGenericCwPanelClicked_Structure);
        }

        /// <summary>
        /// Handles LibPart's click action in the context menu.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="eventArgs">Event args.</param>
        void OnLibPartClicked(object sender, EventArgs eventArgs)
        {
            // This is asynchronous. The state changes only after both the default part and its
            // parameters come back, through OnDefaultLibPart and then OnDefaultLibPartParams.
            CalreTecLibPartManager.Instance.GetDefaultLibPart(new GetDefaultLibPartArgs
            {
                Type = API_ElemTypeID.API_CurtainWallPanelID,
                Callback = OnDefaultLibPart
            });
        }

        /// <summary>
        /// Gets called when default library part for CW Panel is get from CALRETEC.
        /// </summary>
        /// <param name="defaultLibPart">Default library part.</param>
        void OnDefaultLibPart(LibPartManaged defaultLibPart)
        {
            CalreTecLibPartManager.Instance.GetLibPartParams(new GetLibPartParamsArgs
            {
                LibPart = defaultLibPart,
                Callback = OnDefaultLibPartParams
            });
        }

        /// <summary>
        /// Gets called when default library part for CW Panel and its parameters are get from CALRETEC.
        /// </summary>
        /// <param name="libPart">Default library part.</param>
        /// <param name="libPartParams">Default library part parameters.</param>
        void OnDefaultLibPartParams(LibPartManaged libPart, List<ParameterDataManaged> libPartParams)
        {
            // The parameters are attached to the part before the state is built, so the new state
            // starts with a complete library part.
            libPart.Params = libPartParams;
            AC_LibPartCwPanel lpCwPanel = new AC_LibPartCwPanel() { LibPart = libPart };
            // SwitchToState is called without a label here, unlike the Generic switch.
            SwitchToState(lpCwPanel);
        }

        /// <summary>
        /// Handles library part selecting from context menu.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event args.</param>
        void OnSelectLibPartClick(object sender, EventArgs e)
        {
            // Show window for selecting
            ACLibPartSelector libPartSelector = new ACLibPartSelector(API_ElemTypeID.API_CurtainWallPanelID, ((IAC_GDLComponentState)StateManager.ActiveState).LibPart);
            // The dialog is modal; the state changes only when the user confirms with OK, and
            // cancelling leaves the current part in place.
            libPartSelector.ShowDialog();

            // If the window was closed with OK button
            if (libPartSelector.DialogResult == DialogResult.OK)
            {
                AC_LibPartCwPanel lpCwPanel = new AC_LibPartCwPanel() { LibPart = libPartSelector.SelectedLibPart };
                SwitchToState(lpCwPanel);
            }
        }

        /// <summary>
        /// Appends component-specific menu items to the component's context menu.
        /// </summary>
        /// <param name="menu">Context menu.</param>
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);

            var CWPanelTypeMenu = Menu_AppendItem(menu, Resources.Resources.AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Type_of_CALRETEC_CW_Panel);
            // The check mark shows the active state. Generic is always enabled, while Library Part
            // needs IsConnected because it queries the host.
            Menu_AppendItem(CWPanelTypeMenu.DropDown, Resources.Resources.AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Generic, OnGenericCwPanelClicked, null, true, StateManager.ActiveState is AC_GenericCwPanel);
            Menu_AppendItem(CWPanelTypeMenu.DropDown, Resources.Resources.AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Library_Part, OnLibPartClicked, Resources.Resources.Settings_CW_Context_LibPart, IsConnected, StateManager.ActiveState is AC_LibPartCwPanel);
            Menu_AppendSeparator(menu);

            // Part selection is offered only while a library part state is active, since
            // OnSelectLibPartClick casts the active state to IAC_GDLComponentState.
            if (StateManager.ActiveState is IAC_GDLComponentState)
            {
                Menu_AppendItem(menu, Resources.Resources.AC_CwPanelComponent_AppendAdditionalComponentMenuItems_Select_CALRETEC_Library_Part, OnSelectLibPartClick, IsConnected);
            }
            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// Creates a default state of this class.
        /// </summary>
        /// <returns>Structure state.</returns>
        public override IAC_ComponentState CreateDefaultState()
        {
            // New components start as generic panels.
            return new AC_GenericCwPanel();
        }

        /// <summary>
        /// Write an <see cref="AC_CwPanelComponent"/> to am Grasshopper binary archive.
        /// </summary>
        /// <param name="writer">Binary archive to create object chunks in.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // The version tag is written before the base data so that Read can query it first.
            writer.SetVersion("AC_CwPanelSettingsComponent", mVersion);

            return base.Write(writer);
        }

        /// <summary>
        /// Read an <see cref="AC_CwPanelComponent"/> from a Grasshopper binary archive.
        /// </summary>
        /// <param name="reader">Binary archive to read from.</param>
        /// <returns>True on success, false on failure.</returns>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The switch has no version-specific branch yet; every major version falls through
                // to the base read.
                GH_IO.Types.GH_Version majorVersion = reader.GetVersion("AC_CwPanelSettingsComponent");

                switch (majorVersion.major)
                {
                    case 0:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Only NullReferenceException is swallowed, so a file without this version entry
                // still loads through the base read; any other exception is rethrown.
                if (e.GetType() != typeof(System.NullReferenceException))
                {
                    throw;
                }
            }

            return base.Read(reader);
        }
    }

}
