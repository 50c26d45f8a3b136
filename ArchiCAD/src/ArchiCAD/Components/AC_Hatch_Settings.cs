/*
 * Builds hatch settings through four nested states: Drafting, Cover, Cut and CutMaterial. This
 * part holds the component's identity, a context submenu that switches between those states, and
 * versioned reading and writing. Clicking a submenu entry calls SwitchToState with the chosen
 * state type. The check mark on each entry comes from the type of StateManager.ActiveState. Write
 * stamps a version entry before the base data, and Read goes on to the base data even when getting
 * that entry throws a NullReferenceException.
 */
#region using directives

using System;
using System.Drawing;

using GH_IO.Serialization;
using GH_IO.Types;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using ArchiCAD.Model.Attributes;
using PPA = ArchiCAD.PersistentParameters.Attributes;
using ArchiCAD.PersistentParameters.Settings;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using System.Windows.Forms;

#endregion

namespace ArchiCAD.Components
{
    using Resources = ArchiCAD.Resources.Resources;

    public sealed partial class AC_Hatch_Settings : AC_StructuralSettingsComponent {

        /// <summary>
        /// Version stamped into saved data under the AC_HatchSettingsComponent key; the constructor
        /// sets it once to 1.0.0.
        /// </summary>
        private readonly GH_Version mVersion;

        #region Name, Icon

        protected override Bitmap Icon {
            get { return ImageResources.Settings_Hatch_General; }
        }

        public override Guid ComponentGuid {
            // Each call parses the same literal, so the value never changes; Grasshopper
            // identifies the component by this Guid in saved definitions.
            get { return new Guid ("{F6A5E07A-6A34-4231-AF47-C9D3DDBCEF84}"); }
        }

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// The base constructor receives the name, category and subcategory resources plus
        /// typeof(Drafting), which is one of the four state types the menu handlers also pass to
        /// SwitchToState.
        /// </summary>
        public AC_Hatch_Settings () : base (
            Resources.AC_Hatch_Settings_Comp_Name,
            Resources.AC_Hatch_Settings_Comp_NickName,
            Resources.AC_Hatch_Settings_Comp_Description,
            Resources.AC_ARCHICAD,
            Resources.AC_Settings,
            typeof (Drafting)
        )
        {
            mVersion = new GH_Version (1, 0, 0);
        }

        #endregion

        #region Events

        /// <summary>
        /// The four handlers differ only in the target state type, and each shares the same
        /// structure label.
        /// </summary>
        private void OnCoverHatchClicked (object sender, EventArgs args)
        {
            SwitchToState (typeof (Cover), Resources.AC_Hatch_Settings_Comp_Structure);
        }

        private void OnCutHatchClicked (object sender, EventArgs args)
        {
            SwitchToState (typeof (Cut), Resources.AC_Hatch_Settings_Comp_Structure);
        }

        private void OnCutMatHatchClicked (object sender, EventArgs args)
        {
            SwitchToState (typeof (CutMaterial), Resources.AC_Hatch_Settings_Comp_Structure);
        }

        private void OnDraftingHatchClicked (object sender, EventArgs args)
        {
            SwitchToState (typeof (Drafting), Resources.AC_Hatch_Settings_Comp_Structure);
        }

        #endregion

        #region Add custom entries to the component's main context menu

        protected override void AppendAdditionalComponentMenuItems (ToolStripDropDown menu)
        {
            // Base entries are appended first, so the hatch submenu comes after them.
            base.AppendAdditionalComponentMenuItems (menu);

            // Parent item; the four state entries below go into its DropDown rather than into the
            // top-level menu.
            ToolStripMenuItem structure = Menu_AppendItem (menu, Resources.AC_Hatch_Settings_Comp_ContextMenu);

            // Every entry is enabled, and it is checked only when the active state is of the
            // matching type; the ternary gives the same bool as the is test alone. The CoverFill
            // label switches to Cut, and the CutFill label switches to CutMaterial.
            Menu_AppendItem (structure.DropDown, Resources.AC_Hatch_Settings_Comp_ContextMenu_Drafting, OnDraftingHatchClicked, ImageResources.Settings_Hatch_ContextMenu_Drafting, enabled: true, (StateManager.ActiveState is Drafting ? true : false));
            Menu_AppendItem (structure.DropDown, Resources.AC_Hatch_Settings_Comp_ContextMenu_Cover, OnCoverHatchClicked, ImageResources.Settings_Hatch_ContextMenu_Cover, enabled: true, (StateManager.ActiveState is Cover ? true : false));
            Menu_AppendItem (structure.DropDown, Resources.AC_Hatch_Settings_Comp_ContextMenu_CoverFill, OnCutHatchClicked, ImageResources.Settings_Hatch_ContextMenu_Cut, enabled: true, (StateManager.ActiveState is Cut ? true : false));
            Menu_AppendItem (structure.DropDown, Resources.AC_Hatch_Settings_Comp_ContextMenu_CutFill, OnCutMatHatchClicked, ImageResources.Settings_Hatch_ContextMenu_CutBuildingMaterial, enabled: true, (StateManager.ActiveState is CutMaterial ? true : false));
        }

        #endregion

        #region Conditional IO handling

        public override bool Read (GH_IReader reader)
        {
            // A NullReferenceException from getting the version entry is caught and ignored, so
            // loading always reaches base.Read; the version returned here does not steer how the
            // rest is read.
            try {
                reader.GetVersion ("AC_HatchSettingsComponent");
            } catch (NullReferenceException) {
            }
            return base.Read (reader);
        }

        public override bool Write (GH_IWriter writer)
        {
            // The key must match the one Read queries; the base data is written after the version.
            writer.SetVersion ("AC_HatchSettingsComponent", mVersion);
            return base.Write (writer);
        }

        #endregion

    }
}
