/*
 * Holds one navigator item (a viewpoint reference) as a Grasshopper parameter and keeps it in step
 * with events from the shared AC_NavigatorItemManager singleton. The constructor and
 * AddedToDocument attach four handlers. RemovedFromDocument and the finalizer detach them. Each
 * handler checks whether an event concerns the held item. If it does, the handler updates or
 * clears the item and calls ExpireSolution(true), so CollectVolatileData_Custom runs again and
 * emits the current item. Read and Write store the item ahead of the base data, and that order
 * must stay the same in both.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GH_IO.Serialization;

using ArchiCAD.Types;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Params
{
    public sealed class AC_NavigatorItem : AC_Param<Types.AC_NavigatorItem>
    {
        /// <summary>
        /// The only item this parameter emits. Null means nothing is held:
        /// CollectVolatileData_Custom then appends nothing and Write stores no item data.
        /// </summary>
        private Types.AC_NavigatorItem mNavigatorItem = null;

        protected override Bitmap Icon { get { return ImageResources.Input_Param_Viewpoint; } }
        /// <summary>
        /// Grasshopper matches saved parameters to this type by this GUID, so changing it stops
        /// existing definitions from loading this parameter.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("167DD8C1-F683-4D89-B887-6CE1AB8F61B0"); } }

        /// <summary>
        /// The setter only stores the reference and does not expire the solution, so a new value
        /// reaches downstream objects only on the next solve.
        /// </summary>
        public Types.AC_NavigatorItem NavigatorItem
        {
            get { return mNavigatorItem; }
            set { mNavigatorItem = value; }
        }

        public string NavigatorItemName
        {
            // Gives an empty string when no item is held; otherwise it gives the wrapper's
            // ToString text.
            get { return mNavigatorItem == null ? String.Empty : mNavigatorItem.ToString(); }
        }

        public AC_NavigatorItem()
            : base(new GH_InstanceDescription(Resources.Resources.AC_Viewpoint_Param_Name, Resources.Resources.AC_Viewpoint_Param_NickName, Resources.Resources.AC_Viewpoint_Param_Description, Resources.Resources.AC_ARCHICAD, Resources.Resources.AC_Input))
        {
            // Subscribing here lets a new instance react to manager events before it joins a
            // document; AddedToDocument removes and re-adds these same handlers, so they do not
            // end up attached twice.
            AC_NavigatorItemManager.Instance.NavigatorItemCreated += OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged += OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted += OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate += OnNavigatorItemValidate;
        }

        /// <summary>
        /// Handlers are also detached when the parameter leaves its document, and attached again
        /// when it is added.
        /// </summary>
        ~AC_NavigatorItem()
        {
            AC_NavigatorItemManager.Instance.NavigatorItemCreated -= OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged -= OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted -= OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate -= OnNavigatorItemValidate;
        }

        /// <summary>
        /// Acts only when the held value is currently valid and compares equal to the event's item;
        /// it then takes the updated item from the event and forces a recompute.
        /// </summary>
        private void OnNavigatorItemChanged(object sender, AC_NavigatorItemEventArgs args)
        {
            if (mNavigatorItem != null && mNavigatorItem.Value != null && mNavigatorItem.Value.IsValid
                && mNavigatorItem.Value.Equals(args.NavigatorItem))
            {
                mNavigatorItem.Value = args.NavigatorItem;
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Mirrors OnNavigatorItemChanged but acts only while the held value is invalid, so a
        /// reference that had no match is filled in again when an equal item is created.
        /// </summary>
        private void OnNavigatorItemCreated(object sender, AC_NavigatorItemEventArgs args)
        {
            if (mNavigatorItem != null && mNavigatorItem.Value != null && !mNavigatorItem.Value.IsValid
                && mNavigatorItem.Value.Equals(args.NavigatorItem))
            {
                mNavigatorItem.Value = args.NavigatorItem;
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Clears the whole wrapper whatever its validity, so after the recompute
        /// CollectVolatileData_Custom appends nothing for this parameter.
        /// </summary>
        private void OnNavigatorItemDeleted(object sender, AC_NavigatorItemEventArgs args)
        {
            if (mNavigatorItem != null && mNavigatorItem.Value != null && mNavigatorItem.Value.Equals(args.NavigatorItem))
            {
                mNavigatorItem = null;
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// The local refers to the same object as the field, so the awaited result is written into
        /// the wrapper captured before the await, even if the field is changed while the call runs.
        /// </summary>
        private async void OnNavigatorItemValidate(object sender)
        {
            if (IsConnected && mNavigatorItem != null)
            {
                Types.AC_NavigatorItem navigatorItem = mNavigatorItem;
                navigatorItem.Value = await AC_NavigatorItemManager.Instance.ValidateNavigatorItem(mNavigatorItem.Value);
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// When connected and holding a wrapper, appends it as the single volatile item. An invalid
        /// value is still appended, but with an error message and a canvas redraw. A null Value
        /// skips the validity check and is appended unchanged.
        /// </summary>
        protected override void CollectVolatileData_Custom()
        {
            if (IsConnected && mNavigatorItem != null)
            {
                if (mNavigatorItem.Value != null && !mNavigatorItem.Value.IsValid)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Invalid Viewpoint!");
                    OnDisplayExpired(true);
                }

                m_data.Append(mNavigatorItem);
            }
        }

        protected override string HtmlHelp_Source()
        {
            // Builds the help page from resource strings: a title, a description, and one remark
            // drawn in black on gray.
            Grasshopper.GUI.HTML.GH_HtmlFormatter formatter = new Grasshopper.GUI.HTML.GH_HtmlFormatter(this);
            formatter.Title = Resources.Resources.ViewPointParameter_HtmlHelp_Source_ARCHICAD_Viewpoint_Selector;
            formatter.Description = Resources.Resources.ViewPointParameter_HtmlHelp_Source_Viewpoint_Selector_is_a_special_interface_object_that_contains_the_list_of_planar_Viewpoints__Floor_Plan__Section__Elevation_etc____available_in_the_Project_Map_of_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_ARCHICAD_Project_Map_;
            formatter.AddRemark(Resources.Resources.ViewPointParameter_HtmlHelp_Source_By_using_the_Viewpoint_Selector_you_reference_a_Viewpoint_in_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Black, Grasshopper.GUI.HTML.GH_HtmlFormatterPalette.Gray);
            return formatter.HtmlFormat();
        }

        /// <summary>
        /// Each handler is removed before it is added, because the constructor has already
        /// subscribed it. Removing a handler that is not attached does nothing, so every event ends
        /// up with exactly one subscription. The parameter then revalidates its item the same way
        /// OnNavigatorItemValidate does.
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

            if (IsConnected && mNavigatorItem != null)
            {
                Types.AC_NavigatorItem mNavigatorItem2 = mNavigatorItem;
                mNavigatorItem2.Value = await AC_NavigatorItemManager.Instance.ValidateNavigatorItem(mNavigatorItem.Value);
                ExpireSolution(true);
            }
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // Handlers are detached before the base call, so no manager event reaches this
            // parameter after it has left the document.
            AC_NavigatorItemManager.Instance.NavigatorItemCreated -= OnNavigatorItemCreated;
            AC_NavigatorItemManager.Instance.NavigatorItemChanged -= OnNavigatorItemChanged;
            AC_NavigatorItemManager.Instance.NavigatorItemDeleted -= OnNavigatorItemDeleted;
            AC_NavigatorItemManager.Instance.NavigatorItemValidate -= OnNavigatorItemValidate;
            base.RemovedFromDocument(document);
        }

        public override void CreateAttributes()
        {
            // Replaces the default canvas attributes with the AC_NavigatorItem attributes type,
            // bound to this parameter.
            m_attributes = new Attributes.AC_NavigatorItem(this);
        }

        /// <summary>
        /// Reads the item data before the base data, matching the order used by Write.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            try
            {
                mNavigatorItem = new Types.AC_NavigatorItem();
                mNavigatorItem.Read(reader);
            }
            catch (Exception ex)
            {
                // A NullReferenceException while reading leaves no item held and lets loading
                // continue; any other exception is rethrown.
                mNavigatorItem = null;
                if (ex.GetType() != typeof(NullReferenceException))
                    throw;
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // Item data is written only when an item is held, and always ahead of the base data.
            if (mNavigatorItem != null)
                mNavigatorItem.Write(writer);

            return base.Write(writer);
        }
    }
}
