/*
 * Stores ARCHICAD viewpoint references as the persistent data of a hidden Grasshopper parameter
 * and keeps them in step with ArchiCADViewpointManager. Values are set only through a context menu
 * entry that sends a GetACViewPoints command. The returned list is shown in an ACViewPoints
 * window, and confirming it replaces all data with the one selected viewpoint. Change, validate
 * and document-add events send validate requests, and OnPersistentDataValidate swaps each matching
 * item for the returned one; delete events remove the matches. Every handler expects each
 * persistent item to be a ViewPointParameterType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PelbeRen.Resources;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;

namespace PelbeRen
{
    public sealed class ViewPointPersistentParameter : AC_PersistentParam<ViewPointParameterType>
    {
        public ViewPointPersistentParameter() : base(
            new GH_InstanceDescription(
                Resources.Resources.ViewPointParameterType_TypeDescription__2D_Viewpoint,
                Resources.Resources.ViewPointPersistentParameter_ViewPointPersistentParameter_ViewPt,
                Resources.Resources.ViewPointPersistentParameter_ViewPointPersistentParameter_Contains_a_collection_of_ARCHICAD_2D_Viewpoints_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Parameters))
        {
            // Subscribing to the singleton manager keeps this instance reachable from it, so the
            // handlers are removed when the parameter leaves its document or the document closes,
            // and attached again when it is added.
            ArchiCADViewpointManager.Instance.ViewpointCreated +=
                OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged +=
               OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted +=
               OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate +=
                OnViewpointValidate;
            // Wired sources are removed; the data comes from the persistent collection alone.
            RemoveAllSources();
        }

        /// <summary>
        /// Reached only once the handlers are detached, since the manager's events otherwise keep
        /// this instance reachable; detaching handlers that are absent does nothing.
        /// </summary>
        ~ViewPointPersistentParameter()
        {
            ArchiCADViewpointManager.Instance.ViewpointCreated -= OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged -= OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted -= OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate -= OnViewpointValidate;
        }

        void OnACViewpointCreated(object sender, ViewpointChangedEventArgs args)
        {
            //nothing todo here
        }

        /// <summary>
        /// Reads the collection without copying because nothing is removed here; the replacement
        /// happens later in OnPersistentDataValidate.
        /// </summary>
        void OnACViewpointChanged(object sender, ViewpointChangedEventArgs args)
        {
            foreach (var item in PersistentData.AllData(true))
            {
                var npStructure = item as ViewPointParameterType;
                // The as cast gives null for an item of any other type, and reading Value would
                // then throw, so every stored item must be a ViewPointParameterType.
                if (npStructure.Value.Guid == args.Guid)
                {
                    ArchiCADViewpointManager.Instance.ValidateViewpoint
                        (new ValidateViewpointArgs
                        {
                            NavigatorItem = npStructure.Value,
                            Callback = OnPersistentDataValidate
                        });
                }
            }
        }

        void OnACViewpointDeleted(object sender, ViewpointChangedEventArgs args)
        {
            foreach (var item in PersistentData.AllData(true).ToList())
            {
                var npStructure = item as ViewPointParameterType;
                if (npStructure.Value.Guid == args.Guid)
                {
                    // The item is removed from the collection; the loop runs over a copy of it.
                    PersistentData.RemoveData(item);
                    // Expires once for each matching item, so duplicates of the deleted viewpoint
                    // cause several expirations in one call.
                    ExpireSolution(true);
                }
            }
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Detaching then attaching leaves each handler attached exactly once, even though the
            // constructor already attached them.
            ArchiCADViewpointManager.Instance.ViewpointCreated -= OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged -= OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted -= OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate -= OnViewpointValidate;
            ArchiCADViewpointManager.Instance.ViewpointCreated += OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged += OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted += OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate += OnViewpointValidate;
            // Every stored item, such as those restored from a saved file, is revalidated; each
            // answer arrives separately through OnPersistentDataValidate.
            foreach (var item in PersistentData.AllData(true))
            {
                var npStructure = item as ViewPointParameterType;
                ArchiCADViewpointManager.Instance.ValidateViewpoint
                   (new ValidateViewpointArgs
                   {
                       NavigatorItem = npStructure.Value,
                       Callback = OnPersistentDataValidate
                   });
            }
            base.AddedToDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            // Only the Close context detaches the handlers.
            if (context == GH_DocumentContext.Close)
            {
                ArchiCADViewpointManager.Instance.ViewpointCreated -= OnACViewpointCreated;
                ArchiCADViewpointManager.Instance.ViewpointChanged -= OnACViewpointChanged;
                ArchiCADViewpointManager.Instance.ViewpointDeleted -= OnACViewpointDeleted;
                ArchiCADViewpointManager.Instance.ViewpointValidate -= OnViewpointValidate;
            }
            base.DocumentContextChanged(document, context);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            ArchiCADViewpointManager.Instance.ViewpointCreated -= OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged -= OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted -= OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate -= OnViewpointValidate;
            base.RemovedFromDocument(document);
        }

        /// <summary>
        /// Sends one validate request for each stored item, whichever viewpoint triggered the
        /// event.
        /// </summary>
        public void OnViewpointValidate(object sender)
        {
            foreach (var item in PersistentData.AllData(true))
            {
                var npStructure = item as ViewPointParameterType;
                ArchiCADViewpointManager.Instance.ValidateViewpoint
                    (new ValidateViewpointArgs
                    {
                        NavigatorItem = npStructure.Value,
                        Callback = OnPersistentDataValidate
                    });
            }
        }

        /// <summary>
        /// Iterates over a copy because matching items are removed and re-added. The refreshed item
        /// is appended, not put back at its old place: for [A, B] and an answer for A, the data
        /// becomes [B, A']. Duplicates of A are each replaced, and each one expires the solution.
        /// </summary>
        void OnPersistentDataValidate(GrassHopperConnection.NavigatorItemManaged item)
        {
            foreach (var pd in PersistentData.AllData(true).ToList())
            {
                var npStructure = pd as ViewPointParameterType;
                if (npStructure.Value.Guid == item.Guid)
                {
                    PersistentData.RemoveData(pd);
                    PersistentData.Append(new ViewPointParameterType(item));
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// Returning cancel from both prompts means no values are picked in Rhino; data enters only
        /// through the selector window.
        /// </summary>
        protected override GH_GetterResult Prompt_Plural(ref List<ViewPointParameterType> values)
        {
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref ViewPointParameterType value)
        {
            return GH_GetterResult.cancel;
        }

        /// <summary>
        /// Shows nothing itself; the window opens when the manager calls ShowSelector with the
        /// viewpoint list.
        /// </summary>
        void OnGetSingleValueMenuClick(object sender, EventArgs eventArgs)
        {
            GetViewpointsArgs args = new GetViewpointsArgs { Callback = ShowSelector };
            PelbeRenManager.Instance.ExecuteCommand(
                new PelbeRenCommand(PelbeRenCommandStr.GetACViewPoints, args));
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // The label is the resource text followed by the type name of a fresh
            // ViewPointParameterType instance.
            return new ToolStripMenuItem(
                Resources.Resources.ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_ +
                            InstantiateT().TypeName,
                null, OnGetSingleValueMenuClick);
        }

        /// <summary>
        /// These empty overrides add nothing to the menu for prompting one value, prompting several
        /// or managing the collection, which leaves the custom single-value item as the way to set
        /// data.
        /// </summary>
        protected override void Menu_AppendPromptOne(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu)
        {
        }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu)
        {
        }

        /// <summary>
        /// Saved files refer to this parameter type through this Guid, so it must not change.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{8F8BA370-E61E-48D0-925E-87F05B94FCE0}"); }
        }
        protected override Bitmap Icon
        {
            get { return Resources.Resources.Param_2DViewpoint; }
        }
        public override bool IconCapableUI
        {
            get { return false; }
        }
        /// <summary>
        /// Hidden exposure keeps the parameter off the toolbar panels.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.hidden;
            }
        }

        void ShowSelector(List<GrassHopperConnection.NavigatorItemManaged> navigatorItems)
        {
            // The callback may arrive off the UI thread. In that case the call is re-posted to the
            // canvas thread with BeginInvoke and this invocation returns, so the window is always
            // created on the UI thread.
            if (Grasshopper.Instances.ActiveCanvas.InvokeRequired)
            {
                Grasshopper.Instances.ActiveCanvas.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => ShowSelector(navigatorItems)));
                return;
            }

            // The first stored item is passed as the current choice, or null when the parameter is
            // empty.
            var window = new ACViewPoints(navigatorItems,
                 PersistentDataCount == 0 ? null : PersistentData.get_FirstItem(true).Value);
            window.Closed += OnSelectorClosed;
            window.Show();
        }

        void OnSelectorClosed(object sender, EventArgs eventArgs)
        {
            var window = (ACViewPoints)(sender);
            // The handler detaches itself, so the closed window keeps no reference to this
            // parameter.
            window.Closed -= OnSelectorClosed;
            // Any result other than OK leaves the data untouched; OK replaces every stored item,
            // however many there are, with the single selected viewpoint.
            if (window.DialogResult != DialogResult.OK)
                return;

            PersistentData.Clear();
            PersistentData.Append(new ViewPointParameterType(window.Selected));

            ExpireSolution(true);
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.ViewPointPersistentParameter_HtmlHelp_Source_ARCHICAD_2D_Viewpoint_parameter,
                Description =
                    Resources.Resources.ViewPointPersistentParameter_HtmlHelp_Source_Represents_a_collection_of_the_existing_planar_Viewpoints__Floor_Plan__Section__Elevation_etc___of_your_current_ARCHICAD_project_
            };

            html.AddRemark(Resources.Resources.ViewPointPersistentParameter_HtmlHelp_Source_ARCHICAD_2D_Viewpoint_data_references_a_Viewpoint_in_the_Project_Map_of_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_,
                GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterFont.ParagraphSmall);
            html.AddRemark(
                Resources.Resources.ViewPointPersistentParameter_HtmlHelp_Source_ARCHICAD_2D_Viewpoint_data_can_be_provided_by_the_ARCHICAD_2D_Viewpoint_Selector_node_,
                GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterFont.ParagraphSmall);
            html.AddRemark(
                Resources.Resources.ViewPointPersistentParameter_HtmlHelp_Source_If_confronted_with_uncastable_data__the_parameter_will_contain_an_error_message_for_each_failed_conversion_,
                GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterFont.ParagraphSmall);

            return html.HtmlFormat();
        }
    }
}
