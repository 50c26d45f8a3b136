/*
 * Defines the roof settings component as a holder of one of two structure states, basic or
 * composite, which the user switches between from the context menu. Each menu handler creates a
 * new sub-component state and passes it to SwitchToState. The menu marks the entry whose type
 * matches the active state. The composite state is the default, and serialization adds a versioned
 * key for this component before delegating to the base class.
 */
using Grasshopper.Kernel;
using System;
using PelbeRen.Resources;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    public sealed class AC_PlaneRoofSettingsComponent : AC_StructuralSettingsComponent
    {
        protected override Bitmap Icon => Resources.Resources.Settings_Roof_General;

        /// <summary>
        /// Grasshopper matches saved components by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid => new Guid("{CD69188B-8D7B-4CB6-943F-0B465DA90965}");

        /// <summary>
        /// Written under the AC_PlaneRoofSettingsComponent key on every save.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        public AC_PlaneRoofSettingsComponent() : base(
            Resources.Resources.AC_PlaneRoofSettings_TypeDescription_Roof_Settings,
            Resources.Resources.AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_RoofSet,
            Resources.Resources.AC_PlaneRoofSettingsComponent_AC_PlaneRoofSettingsComponent_Define_Settings_of_ARCHICAD_Roof,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Settings)
        {
        }

        void OnBasicPlaneRoofClicked(Object sender, EventArgs eventArgs)
		{
            SwitchToState(new AC_BasicPlaneRoof(), Resources.Resources.AC_PlaneRoofSettingsComponent_OnBasicPlaneRoofClicked_Structure);
        }

        void OnCompositePlaneRoofClicked(Object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_CompositePlaneRoof(), Resources.Resources.AC_PlaneRoofSettingsComponent_OnBasicPlaneRoofClicked_Structure);
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
		{
            base.AppendAdditionalComponentMenuItems(menu);
            GH_Component.Menu_AppendSeparator(menu);
            ToolStripMenuItem structureItem = GH_Component.Menu_AppendItem(menu, Resources.Resources.AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Structure_of_ARCHICAD_Roof);
            // The last argument marks an item as checked when StateManager.ActiveState has that
            // item's type, so the entry for the current structure shows as selected.
            GH_Component.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_PlaneRoofSettingsComponent_AppendAdditionalComponentMenuItems_Basic, OnBasicPlaneRoofClicked, Resources.Resources.Settings_Roof_ContextMenu_Basic, true, StateManager.ActiveState is AC_BasicPlaneRoof);
            GH_Component.Menu_AppendItem(structureItem.DropDown, Resources.Resources.AC_CompositePlaneRoof_AC_CompositePlaneRoof_Composite, OnCompositePlaneRoofClicked, Resources.Resources.Settings_Roof_ContextMenu_Composite, true, StateManager.ActiveState is AC_CompositePlaneRoof);
            GH_Component.Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// New components start in the composite state rather than the basic one.
        /// </summary>
        public override IAC_ComponentState CreateDefaultState()
        {
            return new AC_CompositePlaneRoof();
        }

        /// <summary>
        /// Reads the version under the same key Write uses. Only a NullReferenceException from that
        /// lookup is tolerated, any other exception is rethrown, and base.Read then restores the
        /// rest.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
		{
			try
			{
                GH_IO.Types.GH_Version readVersion = reader.GetVersion("AC_PlaneRoofSettingsComponent");
                int versionMajor = readVersion.major;
			}
			catch (Exception ex)
			{
				if (ex.GetType() != typeof(NullReferenceException))
				{
					throw;
				}
			}

			return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
		{
            writer.SetVersion("AC_PlaneRoofSettingsComponent", mVersion);
			return base.Write(writer);
        }
    }
}
