/*
 * A hidden parameter that stores references to stories. The user fills it through a custom menu
 * item that opens a StoryPicker, and the selection replaces all stored references. The parameter
 * listens to the project's viewpoint created, modified and deleted events. Created and modified
 * events trigger a recompute when any valid stored reference's Id appears in the event. Deleted
 * events first remove the matching references and then recompute. Every recompute goes through
 * AC_Utility.Invoke, and subscriptions are kept single across construction, document add and
 * remove, and finalization.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArchiCAD.Environment;
using ArchiCAD.Model.Viewpoints;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using ArchiCAD.UI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using ArchiCAD.PersistentParams;

namespace ArchiCAD.PersistentParameters
{
    public sealed class Story : AC_PersistentParam<Ref<global::ArchiCAD.Model.Viewpoints.Story>>
    {
        protected override Bitmap Icon => ImageResources.Param_Story;
        public override Guid ComponentGuid => new Guid("{82FBC29B-7C1C-4EBD-AC54-822C848E4433}");
        public override GH_Exposure Exposure => GH_Exposure.hidden;
        public override bool IconCapableUI => false;

        public Story() : base(new GH_InstanceDescription(
            Resources.Resources.AC_StoryItem_Param_Name,
            Resources.Resources.AC_StoryItem_Param_NickName,
            Resources.Resources.AC_StoryItem_Param_Description,
            Resources.Resources.AC_ARCHICAD,
            Resources.Resources.AC_Parameters))
        {
            // All three viewpoint events are subscribed here; they are removed when the parameter
            // is removed from its document and restored when it is added again.
            Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified += OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
        }

        ~Story()
        {
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // All three handlers are removed before they are re-added because the constructor has
            // already subscribed them. Without the removal, each viewpoint event would run its
            // handler twice and expire the solution twice.
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
            Environment.Environment.Project.ViewpointCreated += OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified += OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted += OnViewpointDeleted;
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // Unsubscribing before the base call means a parameter outside any document no longer
            // reacts to viewpoint changes.
            Environment.Environment.Project.ViewpointCreated -= OnViewpointCreated;
            Environment.Environment.Project.ViewpointModified -= OnViewpointModified;
            Environment.Environment.Project.ViewpointDeleted -= OnViewpointDeleted;
            base.RemovedFromDocument(document);
        }

        private async void OnGetSingleValueMenuClick(Object sender, EventArgs args)
        {
            var selector = new StoryPicker(Environment.Environment.Project.ViewpointProvider, null);
            var result = await selector.ShowAsync();
            // Any result other than Cancel counts as acceptance, not just Ok.
            if (result != ModalResult.Cancel)
            {
                PersistentData.Clear();
                // One Ref is built per selected story. An empty selection therefore leaves the
                // parameter empty, because the data was cleared just before.
                var data = selector.SelectedStories.Select((storyData) => new Ref<global::ArchiCAD.Model.Viewpoints.Story>(storyData));
                PersistentData.AppendRange(data);
                ExpireSolution(true);
            }
        }

        private void OnViewpointCreated(object sender, ViewpointEventArgs args)
        {
            // Any stops at the first match. For example, with stored Ids 3 and 7 and event Ids
            // containing 7, needUpdate is true and the solution expires once.
            bool needUpdate = PersistentData.Any(
                (data) => IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)
            );

            if (needUpdate)
            {
                AC_Utility.Invoke(new Action(delegate { ExpireSolution(true); }));
            }
        }

        private void OnViewpointModified(object sender, ViewpointEventArgs args)
        {
            // This uses the same test as the created handler: the solution is recomputed only when
            // a valid stored reference's Id is among the modified viewpoints.
            bool needUpdate = PersistentData.Any(
                (data) => IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)
            );

            if (needUpdate)
            {
                AC_Utility.Invoke(new Action(delegate { ExpireSolution(true); }));
            }
        }

        private void OnViewpointDeleted(object sender, ViewpointEventArgs args)
        {
            // The matches are copied with ToList before anything is removed, so PersistentData is
            // not changed while it is still being enumerated.
            var dels = PersistentData.Where(
                (data) => IsPersistentDataValid(data) && args.ViewpointIds.Contains(data.Value.Id)
            ).ToList();

            // When no stored reference was deleted, nothing is removed and no recompute is
            // requested.
            if (!dels.Any())
            {
                return;
            }

            foreach (var data in dels)
            {
                PersistentData.RemoveData(data);
            }

            // Once every reference has been removed, Clear resets the now-empty structure as a
            // whole.
            if (PersistentData.IsEmpty)
            {
                PersistentData.Clear();
            }

            // The solution expires once after all removals, however many references were dropped.
            AC_Utility.Invoke(new Action(delegate { ExpireSolution(true); }));
        }

        protected override string HtmlHelp_Source()
        {
            var format = new GH_HtmlFormatter(this);
            format.Title = Resources.Resources.AC_StoryItem_Param_Html_Title;
            format.Description = Resources.Resources.AC_StoryItem_Param_Html_Description;
            format.AddRemark(Resources.Resources.AC_StoryItem_Param_Html_Remark1, GH_HtmlFormatterPalette.Gray, GH_HtmlFormatterPalette.Green);
            return format.HtmlFormat();
        }

        /// <summary>
        /// These three empty overrides hide the default collection and prompt menu entries, so
        /// stories can be set only through the custom picker item.
        /// </summary>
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
            // The label is a localized prefix joined to the TypeName of a fresh instance from
            // InstantiateT. Clicking it opens the story picker.
            return new ToolStripMenuItem(Resources.Resources.ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_ + InstantiateT().TypeName, null, OnGetSingleValueMenuClick);
        }
    }
}
