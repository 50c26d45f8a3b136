/*
 * Grasshopper parameter holding references to ArchiCAD viewpoints and keeping them in step with
 * the project. Values are set by a ViewpointPicker from the custom menu item, and a Story
 * reference can also be cast into a viewpoint reference through its Id. Each instance listens to
 * the project's viewpoint created, modified and deleted events. Created and modified events expire
 * the solution when they name a stored viewpoint, while deleted events first remove the matching
 * references. Subscriptions are made in the constructor, renewed in AddedToDocument, and dropped
 * in RemovedFromDocument and again in the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Environment;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace ArchiCAD.PersistentParams
{

    /**  
     * Parameter employing Viewpoint types from ArchiCAD.
     */

    using System.Drawing;

    using ArchiCAD.Model;
    using ArchiCAD.UI;

    using System.Windows.Forms;
    using Res = Resources.Resources;
    using ImageRes = Resources.ImageResources;

    /// <summary>
    /// Grasshopper parameter to hold Viewpoint Data
    /// </summary>
    public sealed class Viewpoint : AC_PersistentParam<Types.Ref<GeneralViewpoint>>
    {
        #region Protected Properties

        protected override Bitmap Icon => ImageRes.Param_2DViewpoint;

        #endregion

        #region Public Properties

        public override Guid ComponentGuid => new Guid("{8F8BA370-E61E-48D0-925E-87F05B94FCE0}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        
        public override bool IconCapableUI => false;

        #endregion

        #region Constructor

        public Viewpoint() : base(new GH_InstanceDescription(Res.AC_Viewpoint_PersistentParam_Name, Res.AC_Viewpoint_PersistentParam_NickName, Res.AC_Viewpoint_PersistentParam_Description, Res.AC_ARCHICAD, Res.AC_Parameters))
        {
            // Every instance subscribes to project-wide viewpoint events; they are released when
            // the parameter is removed from its document and restored when it is added again.
            Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified += OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect in C#, so this also runs without
        /// effect after RemovedFromDocument has already detached the handlers.
        /// </summary>
        ~Viewpoint()
        {
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // Removing before adding keeps one subscription per handler. The constructor already
            // attached them, so adding alone would attach each twice and every event would run its
            // handler twice.
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
            Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified += OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // The handlers are detached before the base call, so the project stops calling into a
            // parameter that has left its document.
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
            base.RemovedFromDocument(document);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Any result except Cancel replaces the stored data with the single selected viewpoint and
        /// recomputes.
        /// </summary>
        private async void OnGetSingleValueMenuClick(Object sender, EventArgs args)
        {
            var selector = new ViewpointPicker(Environment.Environment.Project.ViewpointProvider, null);
            var selectedValue = await selector.ShowAsync();
            if (selectedValue != ModalResult.Cancel)
            {
                PersistentData.Clear();
                PersistentData.Append(new Types.Ref<GeneralViewpoint>(selector.Selected));
                ExpireSolution(true);
            }
        }

        private void OnViewpointCreated(object sender, ViewpointEventArgs args)
        {
            // The solution expires only when a stored reference that passes IsPersistentDataValid
            // has its Id among the event's ids. Example: with stored ids A and B and event ids B
            // and C, B matches and the solution expires; an event naming only C changes nothing.
            if (PersistentData.Any(data => IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)))
            {
                // The expiry goes through AC_Utility.Invoke, the same route every viewpoint
                // handler here uses to change the document.
                AC_Utility.Invoke(() =>
                {
                    ((IGH_DocumentObject)this).ExpireSolution(true);
                });
            }
        }

        private void OnViewpointModified(object sender, ViewpointEventArgs args)
        {
            // This uses the same match rule as the created handler, so edits to viewpoints this
            // parameter does not hold cause no recompute.
            if (PersistentData.Any(data => IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)))
            {
                AC_Utility.Invoke(() =>
                {
                    ((IGH_DocumentObject)this).ExpireSolution(true);
                });
            }
        }

        private void OnViewpointDeleted(object sender, ViewpointEventArgs args)
        {
            // The lookup, the removal and the expiry all run inside AC_Utility.Invoke, so
            // PersistentData is read and changed there rather than directly in the event call.
            AC_Utility.Invoke(() =>
            {
                // ToList collects the matches before any removal, so PersistentData is not changed
                // while the query is still enumerating it.
                var deletedViewpoints = PersistentData.Where((data) =>
                    IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)).ToList();

                // If no stored reference was deleted, the handler returns without expiring the
                // solution.
                if (!deletedViewpoints.Any())
                    return;

                // Example: with stored A and B and deleted A, A is removed, B remains, and the
                // solution expires once after the loop.
                foreach (var viewpoint in deletedViewpoints)
                {
                    PersistentData.RemoveData(viewpoint);
                }

                if (PersistentData.IsEmpty)
                {
                    PersistentData.Clear();
                }

                ((IGH_DocumentObject)this).ExpireSolution(true);
            });
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A Story reference becomes a viewpoint reference built from the story's Id, so story data
        /// can feed this parameter; all other data falls back to the base cast.
        /// </summary>
        protected override Types.Ref<GeneralViewpoint> PreferredCast(object data)
        {
	        if (data is Types.Ref<Story> story)
	        {
		        return new Types.Ref<GeneralViewpoint>(story.Value.Id);
	        }
	        
            return base.PreferredCast(data);
        }

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter htmlFormatter = new GH_HtmlFormatter(this)
            {
                Title = Res.AC_Viewpoint_PersistentParam_Html_Title,
                Description = Res.AC_Viewpoint_PersistentParam_Html_Description
            };

            htmlFormatter.AddRemark(
                Res.AC_Viewpoint_PersistentParam_Html_Remark1,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Viewpoint_PersistentParam_Html_Remark2,
                GH_HtmlFormatterPalette.None,
                GH_HtmlFormatterPalette.InvalidFatal);

            htmlFormatter.AddRemark(
                Res.AC_Viewpoint_PersistentParam_Html_Remark3,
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
        
        /// <summary>
        /// The label is the resource prefix followed by the TypeName of a fresh
        /// Types.Ref&lt;GeneralViewpoint&gt;, and clicking the item opens the viewpoint picker.
        /// </summary>
        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            return new ToolStripMenuItem(Res.ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName, null, OnGetSingleValueMenuClick);
        }

        /// <summary>
        /// Returning cancel means the standard prompts never supply viewpoints; only the picker and
        /// casting do.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<Types.Ref<GeneralViewpoint>> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref Types.Ref<GeneralViewpoint> value)
        {
            return GH_GetterResult.cancel;
        }
        #endregion
    }

}
