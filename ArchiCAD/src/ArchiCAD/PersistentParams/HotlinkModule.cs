/*
 * Grasshopper parameter holding one ArchiCAD hotlink module wrapped in GeneralData. Its custom
 * menu item is clickable only while AC_ConnectionManager reports a connection. Clicking it opens a
 * modal HotlinkModuleSelector over the project's viewpoint provider, pre-filled with the current
 * module when one is stored. On Ok the stored data is replaced with the selected module and the
 * solution expires, while the standard prompts return cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Environment;
using ArchiCAD.Model.Elements;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Eto.Forms;
using System.Drawing;

namespace ArchiCAD.PersistentParams
{

    /**  
     * Parameter employing Hotlink Module type from ArchiCAD.
     */

    using Res = Resources.Resources;
    using ImageRes = Resources.ImageResources;

    using ArchiCAD.UI;

    /// <summary>
    /// Grasshopper parameter to hold Input/Output ArchiCAD Module Data
    /// </summary>
    public sealed class HotlinkModule : AC_PersistentParam<GeneralData<Model.Elements.HotlinkModule>>
    {
        #region Protected Properties

        protected override Bitmap Icon => ImageRes.AC_HotlinkModule_PersistentParam_Icon;

        #endregion

        #region Public Properties

        public override Guid ComponentGuid => new Guid("{E4BD6B0A-9428-4622-8BC3-75444D80F9FB}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        public override bool IconCapableUI => false;

        #endregion

        #region Constructor

        public HotlinkModule()
            : base(new GH_InstanceDescription(Res.AC_HotlinkModule_PersistentParam_Name, Res.AC_HotlinkModule_PersistentParam_NickName, Res.AC_HotlinkModule_PersistentParam_Description, Res.AC_ARCHICAD, Res.AC_Parameters))
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Unlike the other pickers in these files, this handler is synchronous: ShowModal blocks
        /// until the Eto dialog closes, and DialogResult is read afterwards.
        /// </summary>
        private void OnGetSingleValueMenuClick(object sender, EventArgs args)
        {
            HotlinkModuleSelector selector = null;
            // When data exists, the first item's module is passed in so the dialog opens on the
            // current choice; an empty parameter opens the dialog with no preselection.
            if (PersistentData.DataCount > 0)
                selector = new HotlinkModuleSelector(Environment.Environment.Project.ViewpointProvider, PersistentData.get_FirstItem(false).Value);
            else
                selector = new HotlinkModuleSelector(Environment.Environment.Project.ViewpointProvider);

                // The Grasshopper Eto document editor is passed as the owner of the modal dialog.
                selector.ShowModal(Instances.EtoDocumentEditor);

            // Only Ok commits a value; closing the dialog any other way keeps the stored module.
            if (selector.DialogResult == Eto.Forms.DialogResult.Ok)
            {
                PersistentData.Clear();
                // The data is replaced rather than appended, so the parameter ends with exactly
                // one module.
                PersistentData.Append(new GeneralData<Model.Elements.HotlinkModule>(selector.HotlinkModule));
                ((IGH_Param) this).ExpireSolution(true);
            }
        }

        #endregion

        #region Protected Methods

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Res.AC_HotlinkModule_Param_Html_Title,
                Description = Res.AC_HotlinkModule_Param_Html_Description
            };

            htmlFormatter.AddRemark(
                Res.AC_HotlinkModule_Param_Html_Remark,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            return htmlFormatter.HtmlFormat();
        }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }
        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // The connection is checked when the item is built, so its enabled state reflects the
            // connection at that moment.
            if (AC_ConnectionManager.Instance.IsConnected == true)
            {
                return new ToolStripMenuItem(Res.AC_HotlinkModule_PersistentParam_Menu_CustomSingleValueItem, null, OnGetSingleValueMenuClick);
            }
            else
            {
                // This item is disabled and has no click handler, so the label stays visible but
                // nothing can be picked while disconnected.
                return new ToolStripMenuItem(Res.AC_HotlinkModule_PersistentParam_Menu_CustomSingleValueItem, null) { Enabled = false };
            }
           
        }

        /// <summary>
        /// Both Prompt overrides return cancel, so the standard prompts never supply a module.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<GeneralData<Model.Elements.HotlinkModule>> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref GeneralData<Model.Elements.HotlinkModule> value)
        {
            return GH_GetterResult.cancel;
        }

        #endregion
    }
}
