/*
 * Keeps a Grasshopper parameter's stored navigator items in step with the items held by the shared
 * AC_NavigatorItemManager singleton. The parameter subscribes to the manager's created, changed,
 * deleted and validate events, and each handler updates or removes matching entries in
 * PersistentData and then expires the solution. Values are set only through a custom menu entry
 * that fetches the manager's items and shows a selector dialog; the stock prompts and collection
 * menus are switched off. When the parameter is added to a document it re-subscribes and, if
 * IsConnected, refreshes each stored item through the manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Parameters.Hints;

using ArchiCAD.Base;
using ArchiCAD.Dialogs;
using ArchiCAD.Types;
using ArchiCAD.Resources;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_NavigatorItem : AC_PersistentParam<Types.AC_NavigatorItem>
    {
        protected override Bitmap Icon { get => ImageResources.Param_2DViewpoint; }
        /// <summary>
        /// Grasshopper identifies saved instances of this parameter by this fixed GUID, so changing
        /// it stops existing definitions from loading it.
        /// </summary>
        public override Guid ComponentGuid { get => new Guid("{8F8BA370-E61E-48D0-925E-87F05B94FCE0}"); }
        /// <summary>
        /// Hidden exposure keeps the parameter off the component toolbar.
        /// </summary>
        public override GH_Exposure Exposure { get => GH_Exposure.hidden; }
        public override bool IconCapableUI { get => false; }


        public AC_NavigatorItem() : base(
            new GH_InstanceDescription(
                Resources.Resources.AC_Viewpoint_PersistentParam_Name,
                Resources.Resources.AC_Viewpoint_PersistentParam_NickName,
                Resources.Resources.AC_Viewpoint_PersistentParam_Description,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Parameters))
        {
            // Subscribing here means even an instance never added to a document follows manager
            // events; AddedToDocument redoes this subscription without doubling it.
            AC_NavigatorItemManager.Instance.NavigatorItemCreated += OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged += OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted += OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate += OnNavigatorItemValidate;
        }

        ~AC_NavigatorItem()
        {
            AC_NavigatorItemManager.Instance.NavigatorItemCreated -= OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged -= OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted -= OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate -= OnNavigatorItemValidate;
        }

        #region Event handlers
        private async void OnGetSingleValueMenuClick(object sender, EventArgs args)
        { 
            // A null or empty result leaves the stored data as it is and shows no dialog.
            List<Base.AC_NavigatorItem> navigatorItemRepresentations = await AC_NavigatorItemManager.Instance.GetNavigatorItemsAsync();

            if (navigatorItemRepresentations != null &&
                navigatorItemRepresentations.Count > 0)
            {
                AC_NavigatorItem_Selector _Selector = new AC_NavigatorItem_Selector(navigatorItemRepresentations, null);
                var result = await _Selector.ShowAsync();

                // Any result other than Cancel replaces the whole stored collection with the
                // single chosen item, so a parameter holding three items ends up holding one.
                if (result != AC_Selector_Result.Cancel)
                {
                    PersistentData.Clear();
                    PersistentData.Append(new Types.AC_NavigatorItem(_Selector.Selected));
                    ExpireSolution(true); 
                }
            }
        }


        /// <summary>
        /// Refreshes stored items that are currently valid and equal to the changed item, using the
        /// equality defined on the navigator item, by swapping in the manager's new value.
        /// </summary>
        private void OnNavigatorItemChanged(object sender, AC_NavigatorItemEventArgs args)
        {
            bool changed = false;

            foreach (Types.AC_NavigatorItem item in PersistentData)
            {
                if (item != null)
                {
                    Base.AC_NavigatorItem itemRepres = item.Value;

                    if (itemRepres.IsValid &&
                        itemRepres.Equals(args.NavigatorItem))
                    {
                        item.Value = args.NavigatorItem;
                        changed = true;
                    }
                }
            }

            if (changed)
            {
                ExpireSolution(true);
            }
        }


        /// <summary>
        /// Does the same as the change handler, but only for stored items that are not valid, so an
        /// entry that lost its counterpart takes the new value once an equal item is created.
        /// </summary>
        private void OnNavigatorItemCreated(object sender, AC_NavigatorItemEventArgs args)
        {
            bool changed = false;

            foreach (Types.AC_NavigatorItem item in PersistentData)
            {
                if (item != null)
                {
                    Base.AC_NavigatorItem itemRepres = item.Value;

                    // The !IsValid test is what separates this handler from the change handler,
                    // which updates only valid items.
                    if (!itemRepres.IsValid &&
                        itemRepres.Equals(args.NavigatorItem))
                    {
                        item.Value = args.NavigatorItem;
                        changed = true;
                    }
                }
            }

            if (changed)
            {
                ExpireSolution(true);
            }
        }


        /// <summary>
        /// Removes every stored item equal to the deleted one, using the same equality as the other
        /// handlers.
        /// </summary>
        private void OnNavigatorItemDeleted(object sender, AC_NavigatorItemEventArgs args)
        {
            bool changed = false;

            // The items are copied into a list first because RemoveData changes PersistentData
            // while the loop is still running. AllData(false) does not skip null entries, which is
            // why each item is checked for null.
            foreach (Types.AC_NavigatorItem item in PersistentData.AllData(false).ToList())
            {
                if (item != null)
                {
                    Base.AC_NavigatorItem itemRepres = item.Value;

                    if (itemRepres.Equals(args.NavigatorItem))
                    {
                        PersistentData.RemoveData(item);
                        changed = true;

                        // Once the last matching item has been removed, Clear resets the structure
                        // itself as well as its items.
                        if (PersistentData.IsEmpty)
                        {
                            PersistentData.Clear();
                        }
                    }
                }
            }

            if (changed)
            {
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Replaces each stored item with the value the manager returns from ValidateNavigatorItem,
        /// but only while IsConnected is true.
        /// </summary>
        private async void OnNavigatorItemValidate(object sender)
        {
            if (IsConnected)
            {
                foreach (Types.AC_NavigatorItem navigatorItem in PersistentData)
                {
                    if (navigatorItem != null)
                    {
                        Types.AC_NavigatorItem navigatorItemRepres = navigatorItem;
                        var item = await AC_NavigatorItemManager.Instance.ValidateNavigatorItem(navigatorItem.Value);

                        navigatorItemRepres.Value = item;
                        // The solution is expired after every awaited item rather than once after
                        // the loop, so each refreshed value causes a recompute.
                        ExpireSolution(true);
                    }
                }
            }
        }
        #endregion 

        #region GH_DocumentObject

        /// <summary>
        /// Each handler is removed before it is added. With the constructor's subscription and
        /// later re-additions to a document, each event therefore keeps exactly one copy of each
        /// handler.
        /// </summary>
        public override async void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            AC_NavigatorItemManager.Instance.NavigatorItemCreated -= OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged -= OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted -= OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate -= OnNavigatorItemValidate;
            AC_NavigatorItemManager.Instance.NavigatorItemCreated += OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged += OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted += OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate += OnNavigatorItemValidate;

            // Performs the same per-item validation as OnNavigatorItemValidate, so items loaded
            // with the document are refreshed against the manager when it is connected.
            if (IsConnected)
            {
                foreach (Types.AC_NavigatorItem navigatorItem in PersistentData)
                {
                    if (navigatorItem != null)
                    {
                        Types.AC_NavigatorItem navigatorItemRepres = navigatorItem;
                        var item = await AC_NavigatorItemManager.Instance.ValidateNavigatorItem(navigatorItem.Value);

                        navigatorItemRepres.Value = item;
                        ExpireSolution(true);
                    }
                }
            }

        }

        /// <summary>
        /// Unsubscribing before calling the base method stops manager events from expiring a
        /// parameter that is no longer in a document.
        /// </summary>
        public override void RemovedFromDocument(GH_Document document)
        {
            AC_NavigatorItemManager.Instance.NavigatorItemCreated -= OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged -= OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted -= OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate -= OnNavigatorItemValidate;
            base.RemovedFromDocument(document);
        }
        #endregion 

        #region AC_PersistentParams

        protected override string HtmlHelp_Source()
        {
            GH_HtmlFormatter formatter = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.AC_Viewpoint_PersistentParam_Html_Title,
                Description = Resources.Resources.AC_Viewpoint_PersistentParam_Html_Description
            };

            formatter.AddRemark(Resources.Resources.AC_Viewpoint_PersistentParam_Html_Remark1,
                                GH_HtmlFormatterPalette.Neutral,
                                GH_HtmlFormatterPalette.Info);

            formatter.AddRemark(Resources.Resources.AC_Viewpoint_PersistentParam_Html_Remark2,
                                GH_HtmlFormatterPalette.Neutral,
                                GH_HtmlFormatterPalette.Info);

            formatter.AddRemark(Resources.Resources.AC_Viewpoint_PersistentParam_Html_Remark3,
                                GH_HtmlFormatterPalette.Neutral,
                                GH_HtmlFormatterPalette.Info);

            return formatter.HtmlFormat();
        }


        #region Menu items
        /// <summary>
        /// These three empty overrides remove the built-in manage, prompt-many and prompt-one menu
        /// entries, so the custom single-value item is the only menu route for setting data.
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

        // Custom Get-one value
        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            // The label is the resource text with the TypeName of a freshly created value
            // appended.
            string menuItemName = Resources.Resources.ViewPointPersistentParameter_Menu_CustomSingleValueItem_Set_one_;
            menuItemName += InstantiateT().TypeName;

            return new ToolStripMenuItem(menuItemName, null, OnGetSingleValueMenuClick);
        }
        #endregion

        // We're using custom interface for setting value
        protected override GH_GetterResult Prompt_Plural(ref List<Types.AC_NavigatorItem> values)
        {
            // Returning cancel makes any built-in plural or singular prompt leave the stored data
            // unchanged.
            return GH_GetterResult.cancel;
        }

        protected override GH_GetterResult Prompt_Singular(ref Types.AC_NavigatorItem value)
        {
            return GH_GetterResult.cancel;
        }
        #endregion
    }
}
