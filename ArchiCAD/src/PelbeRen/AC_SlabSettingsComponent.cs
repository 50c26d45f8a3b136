/*
 * Grasshopper component for ARCHICAD slab settings that switches between Basic and Composite
 * structure states through its context menu, starting in the Composite state. The menu handlers
 * pass a new state object to SwitchToState, and the check marks show which state StateManager
 * currently holds. Read and Write handle this component's own version key before deferring to the
 * base class.
 */
using System;
using PelbeRen.Resources;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class AC_SlabSettingsComponent : AC_StructuralSettingsComponent
    {
        protected override System.Drawing.Bitmap Icon { get { return Resources.Resources.Settings_Slab_General; } }
        public override Guid ComponentGuid { get { return new Guid( "{40DC7D84-998F-430F-9984-184878A0A4A0}" ); } }

        /// <summary>
        /// Version written under the AC_SlabSettingsComponent key on every Write.
        /// </summary>
        private readonly GH_Version mVersion = new GH_Version( 1, 0, 0 );

        public AC_SlabSettingsComponent ()
            : base(
                Resources.Resources.AC_SlabSettings_TypeDescription_Slab_Settings,
                Resources.Resources.AC_SlabSettingsComponent_AC_SlabSettingsComponent_SlabSet,
                Resources.Resources.AC_SlabSettingsComponent_AC_SlabSettingsComponent_Define_Settings_of_ARCHICAD_Slab,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Settings  )
        {
        }

        /// <summary>
        /// Each click creates a fresh state object; both handlers pass the same label resource to
        /// SwitchToState.
        /// </summary>
        private void OnBasicSlabClicked ( object sender, EventArgs eventArgs )
        {
            SwitchToState( new AC_BasicSlab(), Resources.Resources.AC_SlabSettingsComponent_OnBasicSlabClicked_Structure );
        }

        private void OnCompositeSlabClicked ( object sender, EventArgs eventArgs )
        {
            SwitchToState( new AC_CompositeSlab(), Resources.Resources.AC_SlabSettingsComponent_OnBasicSlabClicked_Structure );
        }

        protected override void AppendAdditionalComponentMenuItems ( System.Windows.Forms.ToolStripDropDown menu )
        {
            Menu_AppendSeparator( menu );
            var structureMethod = Menu_AppendItem( menu, Resources.Resources.AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Slab );
            // The last argument puts a check mark on the entry whose type matches
            // StateManager.ActiveState.
            Menu_AppendItem( structureMethod.DropDown, Resources.Resources.AC_SlabSettingsComponent_AppendAdditionalComponentMenuItems_Basic, OnBasicSlabClicked, Resources.Resources.Settings_Slab_ContextMenu_Basic, true, StateManager.ActiveState is AC_BasicSlab );
            Menu_AppendItem( structureMethod.DropDown, Resources.Resources.AC_CompositeSlab_AC_CompositeSlab_Composite, OnCompositeSlabClicked, Resources.Resources.Settings_Slab_ContextMenu_Composite, true, StateManager.ActiveState is AC_CompositeSlab );
            Menu_AppendSeparator( menu );
        }

        /// <summary>
        /// New components start as a composite slab.
        /// </summary>
        public override IAC_ComponentState CreateDefaultState ()
        {
            return new AC_CompositeSlab();
        }

        public override bool Read ( GH_IReader reader )
        {
            // Reading the version key is wrapped so that a NullReferenceException from it is
            // ignored; any other exception is rethrown, and base.Read runs only when none escapes.
            try {
                var version = reader.GetVersion( "AC_SlabSettingsComponent" );
                var compositeMajor = version.major;
            } catch ( Exception e ) {
                if ( e.GetType () != typeof (NullReferenceException)) {
                    throw;
                }
            }

            return base.Read( reader );
        }

        public override bool Write ( GH_IWriter writer )
        {
            writer.SetVersion( "AC_SlabSettingsComponent", mVersion );
            return base.Write( writer );
        }
    }
}
