/*
 * Defines a Grasshopper component for ARCHICAD column settings. Its behaviour is handed to one of
 * three interchangeable states: rectangular, circular or profile column. The context menu builds a
 * structure submenu that ticks whichever state StateManager currently holds, and each entry's
 * click handler passes a new state object to SwitchToState. A new instance starts from the
 * rectangular state supplied by CreateDefaultState. Write tags the document with this component's
 * version before the base class writes, and Read looks for that tag before handing over to the
 * base.
 */
namespace PelbeRen
{
    using System;
    using System.Windows.Forms;
    using Grasshopper.Kernel;
    using GH_IO.Serialization;
    using GH_IO.Types;
    using Resources;

    public sealed class AC_ColumnSettingsComponent : AC_StructuralSettingsComponent
    {
        #region Component (overrides)

        protected override System.Drawing.Bitmap Icon => Resources.Resources.Settings_Column_General;

        public override Guid ComponentGuid => new Guid("{F17D0996-6876-43E4-90BE-0B652FD4724D}");

        #endregion
        #region IO

        /// <summary>
        /// Version stored under the "AC_ColumnSettingsComponent" key by Write; Read looks up the
        /// same key.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version(1, 0, 0);

        #endregion

        public AC_ColumnSettingsComponent()
            : base(
                Resources.Resources.AC_ColumnSettings_TypeDescription_Column_Settings,
                Resources.Resources.AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_ColumnSet,
                Resources.Resources.AC_ColumnSettingsComponent_AC_ColumnSettingsComponent_Define_Settings_of_ARCHICAD_Column,
                Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Settings)
        {
        }

        #region Events
        /// <summary>
        /// Each handler builds a new state instance, so switching replaces the previous state
        /// object rather than reusing it. All three handlers pass the same resource label to
        /// SwitchToState.
        /// </summary>
        private void OnRectangularColumnClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_RectangularColumn(), Resources.Resources.AC_ColumnSettingsComponent_OnRectangularColumnClicked_Structure);
        }

        private void OnCircularColumnClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_CircularColumn(), Resources.Resources.AC_ColumnSettingsComponent_OnRectangularColumnClicked_Structure);
        }

        private void OnProfileColumnClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_ProfileColumn(), Resources.Resources.AC_ColumnSettingsComponent_OnRectangularColumnClicked_Structure);
        }
        #endregion

        #region IGH_ActiveObject (overrides)
        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            Menu_AppendSeparator(menu);
            ToolStripMenuItem menuItemStructure = Menu_AppendItem(menu, Resources.Resources.AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Column);
            // The last argument ticks the item according to the runtime type of the active state,
            // so the entry matching the current column kind shows a tick.
            Menu_AppendItem(menuItemStructure.DropDown, Resources.Resources.AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Rectangular, OnRectangularColumnClicked, Resources.Resources.Settings_Column_ContextMenu_Rectangular, true, StateManager.ActiveState is AC_RectangularColumn);
            Menu_AppendItem(menuItemStructure.DropDown, Resources.Resources.AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Circular, OnCircularColumnClicked, Resources.Resources.Settings_Column_ContextMenu_Circular, true, StateManager.ActiveState is AC_CircularColumn);
            Menu_AppendItem(menuItemStructure.DropDown, Resources.Resources.AC_ColumnSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile, OnProfileColumnClicked, Resources.Resources.Settings_Column_ContextMenu_Profile, true, StateManager.ActiveState is AC_ProfileColumn);

            Menu_AppendSeparator(menu);
        }
        #endregion

        #region IAC_StateManager (overrides)

        /// <summary>
        /// Returns a rectangular column as the default state.
        /// </summary>
        public override IAC_ComponentState CreateDefaultState()
        {
            return new AC_RectangularColumn();
        }
        #endregion
        #region IO

        public override bool Read(GH_IReader reader)
        {
            try
            {
                GH_Version version = default(GH_Version);

                // TryGetVersion lets the read go on when the key is absent. Only a
                // NullReferenceException from this block is swallowed, and any other exception
                // propagates. In every case that does not throw, base.Read still runs.
                if (reader.TryGetVersion("AC_ColumnSettingsComponent", ref version))
                {
                    var major = version.major;
                }
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException)) throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetVersion("AC_ColumnSettingsComponent", mVersion);
            // The version is set on the same writer that base.Write then fills, pairing with the
            // key looked up in Read.
            return base.Write(writer);
        }

        #endregion
    }
}
