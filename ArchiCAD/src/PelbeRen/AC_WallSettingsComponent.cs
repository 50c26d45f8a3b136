/*
 * Adds a context menu to the ARCHICAD wall settings component that picks its active state along
 * two choices: structure (basic, composite or complex profile) and geometry method (straight or
 * trapezoid). The state classes encode both choices at once, so the predicates test the active
 * state against pairs of classes, and each click handler builds the new state from the clicked
 * option plus the unchanged other choice. Read and Write only add a version key around the base
 * component's own serialization.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;
using GH_IO.Types;

namespace PelbeRen
{
    public sealed class AC_WallSettingsComponent : AC_StructuralSettingsComponent
    {
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return PelbeRen.Resources.Resources.Settings_Wall_General;
            }
        }

        public override System.Guid ComponentGuid
        {
            get
            {
                return new System.Guid("{52085776-E5C7-4F82-8E94-D8BC79BC851B}");
            }
        }

        /// <summary>
        /// Written on each save under the component key; Read fetches the stored version but does
        /// not compare it with this value.
        /// </summary>
        private readonly GH_IO.Types.GH_Version mVersion = new GH_IO.Types.GH_Version(1, 0, 0);

        public AC_WallSettingsComponent()
          : base(PelbeRen.Resources.Resources.AC_WallSettings_TypeDescription_Wall_Settings, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AC_WallSettingsComponent_WallSet, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AC_WallSettingsComponent_Define_Settings_of_ARCHICAD_Wall, PelbeRen.Resources.Resources.AC_ARCHICAD, PelbeRen.Resources.Resources.AC_Settings) {}

        /// <summary>
        /// True for both basic geometry variants; a profile wall makes this and IsComposite both
        /// false.
        /// </summary>
        private bool IsBasic()
        {
            return StateManager.ActiveState is AC_BasicSlantedWall || StateManager.ActiveState is AC_BasicTrapezoidWall;
        }

        private bool IsComposite()
        {
            return StateManager.ActiveState is AC_CompositeSlantedWall ||
                   StateManager.ActiveState is AC_CompositeTrapezoidWall;
        }

        /// <summary>
        /// Profile walls match neither IsSlanted nor IsTrapezoid, so handlers that branch on
        /// IsTrapezoid treat them as straight.
        /// </summary>
        private bool IsSlanted()
        {
            return StateManager.ActiveState is AC_BasicSlantedWall || StateManager.ActiveState is AC_CompositeSlantedWall;
        }

        private bool IsTrapezoid()
        {
            return StateManager.ActiveState is AC_BasicTrapezoidWall || StateManager.ActiveState is AC_CompositeTrapezoidWall;
        }

        private void OnBasicWallClicked(object sender, EventArgs eventArgs)
        {
            // Keeps the current geometry method: e.g. from AC_CompositeTrapezoidWall this yields
            // AC_BasicTrapezoidWall; from a profile wall IsTrapezoid is false, so it yields
            // AC_BasicSlantedWall.
            if (IsTrapezoid())
                SwitchToState(new AC_BasicTrapezoidWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);
            else
                SwitchToState(new AC_BasicSlantedWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);
        }

        private void OnCompositeWallClicked(object sender, EventArgs eventArgs)
        {
            if (IsTrapezoid())
                SwitchToState(new AC_CompositeTrapezoidWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);
            else
                SwitchToState(new AC_CompositeSlantedWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);
        }

        private void OnProfileWallClicked(object sender, EventArgs eventArgs)
        {
            SwitchToState(new AC_ProfileWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);
        }

        private void OnStraightWallClicked(object sender, EventArgs eventArgs)
        {
            // Keeps the current structure; when the active state is neither basic variant,
            // including a profile wall, the composite variant is chosen.
            if (IsBasic())
                SwitchToState(new AC_BasicSlantedWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method);
            else
                SwitchToState(new AC_CompositeSlantedWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method);
        }

        private void OnTrapezoidWallClicked(object sender, EventArgs eventArgs)
        {
            if (IsBasic())
                SwitchToState(new AC_BasicTrapezoidWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method);
            else
                SwitchToState(new AC_CompositeTrapezoidWall(), PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnStraightWallClicked_Geometry_Method);
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items come first, then this component's two submenus framed by separators.
            base.AppendAdditionalComponentMenuItems(menu);

            Menu_AppendSeparator(menu);

            var wallStructureDropDown = Menu_AppendItem(menu, PelbeRen.Resources.Resources.AC_WallSettingsComponent_OnBasicWallClicked_Structure);

            // The last two arguments enable the item and set its check mark from the active state,
            // so the menu reflects the current choice each time it opens.
            Menu_AppendItem(wallStructureDropDown.DropDown, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Basic,
                             OnBasicWallClicked, PelbeRen.Resources.Resources.Settings_Wall_ContextMenu_Basic, true, IsBasic());

            Menu_AppendItem(wallStructureDropDown.DropDown, PelbeRen.Resources.Resources.AC_CompositeSlantedWall_AC_CompositeSlantedWall_Composite,
                             OnCompositeWallClicked, PelbeRen.Resources.Resources.Settings_Wall_ContextMenu_Composite, true, IsComposite());

            Menu_AppendItem(wallStructureDropDown.DropDown, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Complex_Profile,
                             OnProfileWallClicked, PelbeRen.Resources.Resources.Settings_Wall_ContextMenu_Profile, true,
                             StateManager.ActiveState is AC_ProfileWall);

            var wallGeometryMethodDropDown = Menu_AppendItem(menu, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Geometry_Method_of_ARCHICAD_Wall);

            // Disabled while a profile wall is active, because both geometry handlers only produce
            // basic or composite states and would replace it.
            wallGeometryMethodDropDown.Enabled = !(StateManager.ActiveState is AC_ProfileWall);

            Menu_AppendItem(wallGeometryMethodDropDown.DropDown, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Straight,
                             OnStraightWallClicked, PelbeRen.Resources.Resources.Settings_Wall_ContextMenu_Slanted, true, IsSlanted());

            Menu_AppendItem(wallGeometryMethodDropDown.DropDown, PelbeRen.Resources.Resources.AC_WallSettingsComponent_AppendAdditionalComponentMenuItems_Trapezoid,
                             OnTrapezoidWallClicked, PelbeRen.Resources.Resources.Settings_Wall_ContextMenu_Trapezoid, true, IsTrapezoid());

            Menu_AppendSeparator(menu);
        }

        /// <summary>
        /// New components start as a composite wall with the straight geometry method.
        /// </summary>
        public override IAC_ComponentState CreateDefaultState()
        {
            return new AC_CompositeSlantedWall();
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                // The stored version is fetched but its value is ignored; a NullReferenceException
                // during the fetch is swallowed below so base.Read still runs.
                var _ = reader.GetVersion("AC_WallSettingsComponent");
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Written unconditionally so Read finds the key in files saved by this class.
            writer.SetVersion("AC_WallSettingsComponent", mVersion);

            return base.Write(writer);
        }
    }
}
