/*
 * Holds at most one ARCHICAD viewpoint in a Grasshopper input parameter with no wired sources and
 * keeps it in step with ArchiCADViewpointManager. The manager's events are attached in the
 * constructor and again in AddedToDocument, and detached on removal, on document close and in the
 * finalizer. A change or validate event for the held item sends a validate request; the callback
 * replaces mNavigatorItem and expires the solution, and CollectVolatileData_Custom then emits it.
 * A delete event clears the item, and the item is saved and loaded with the document.
 */
using System;
using System.Drawing;
using Grasshopper.GUI;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Sealed; mNavigatorItem is its only own field, and every handler below reads or replaces it.
    /// </summary>
    public sealed class ViewPointParameter : AC_Param<ViewPointParameterType>
    {
        /// <summary>
        /// Null means no viewpoint is held; the validate callback and Read set it, and a delete
        /// event or a failed read clears it.
        /// </summary>
        ViewPointParameterType mNavigatorItem;

        /// <summary>
        /// The setter stores the value without expiring the solution, so a caller must expire it
        /// before outputs change.
        /// </summary>
        public ViewPointParameterType NavigatorItem { get { return mNavigatorItem; } set { mNavigatorItem = value; } }

        public ViewPointParameter() :
            base(new GH_InstanceDescription(
                Resources.Resources.ViewPointParameterType_TypeDescription__2D_Viewpoint,
                Resources.Resources.ViewPointPersistentParameter_ViewPointPersistentParameter_ViewPt,
                Resources.Resources.ViewPointParameter_ViewPointParameter_Represents_one_of_the_existing_2D_Viewpoints__Floor_Plan__Section__Elevation_etc___of_your_current_ARCHICAD_project_,
                Resources.Resources.AC_ARCHICAD,
                Resources.Resources.AC_Input))
        {
            // Subscribes to the singleton manager, as the persistent parameter does; unsubscribes
            // when the parameter leaves its document or the document closes, and subscribes again
            // when it is added.
            ArchiCADViewpointManager.Instance.ViewpointCreated +=
                OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged +=
                OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted +=
                OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate +=
                OnViewpointValidate;
            // Wired inputs are dropped, so the output comes only from mNavigatorItem through
            // CollectVolatileData_Custom.
            RemoveAllSources();
        }

        /// <summary>
        /// While the handlers stay attached to the singleton manager, its events keep this instance
        /// reachable, so this runs only after they were removed; removing handlers that are absent
        /// does nothing.
        /// </summary>
        ~ViewPointParameter()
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
        /// Only Guids are compared; the refreshed item comes back through OnACViewpointValidate and
        /// is not taken from args.
        /// </summary>
        void OnACViewpointChanged(object sender, ViewpointChangedEventArgs args)
        {
            if (mNavigatorItem != null && mNavigatorItem.Value.Guid == args.Guid)
            {
                ArchiCADViewpointManager.Instance.ValidateViewpoint
                    (new ValidateViewpointArgs
                    {
                        NavigatorItem = mNavigatorItem.Value,
                        Callback = OnACViewpointValidate
                    });
            }
        }

        /// <summary>
        /// Clears the selection and recomputes, so downstream components receive no viewpoint
        /// instead of a stale one.
        /// </summary>
        void OnACViewpointDeleted(object sender, ViewpointChangedEventArgs args)
        {
            if (mNavigatorItem != null && mNavigatorItem.Value.Guid == args.Guid)
            {
                mNavigatorItem = null;
                ExpireSolution(true);
            }
        }

        /// <summary>
        /// Revalidates the held item whenever the manager raises ViewpointValidate; with no item it
        /// does nothing.
        /// </summary>
        public void OnViewpointValidate(object sender)
        {
            if (mNavigatorItem != null)
            {
                ArchiCADViewpointManager.Instance.ValidateViewpoint
                    (new ValidateViewpointArgs
                    {
                        NavigatorItem = mNavigatorItem.Value,
                        Callback = OnACViewpointValidate
                    });
            }
        }

        public override void AddedToDocument(GH_Document document)
        {
            // Detaching first keeps each handler attached once, even though the constructor
            // already attached them; removing a handler that is not attached leaves the event
            // unchanged.
            ArchiCADViewpointManager.Instance.ViewpointCreated -= OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged -= OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted -= OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate -= OnViewpointValidate;
            ArchiCADViewpointManager.Instance.ViewpointCreated += OnACViewpointCreated;
            ArchiCADViewpointManager.Instance.ViewpointChanged += OnACViewpointChanged;
            ArchiCADViewpointManager.Instance.ViewpointDeleted += OnACViewpointDeleted;
            ArchiCADViewpointManager.Instance.ViewpointValidate += OnViewpointValidate;
            // A viewpoint loaded by Read is checked against the current project here, and the
            // answer replaces it.
            if (mNavigatorItem != null)
            {
                ArchiCADViewpointManager.Instance.ValidateViewpoint
                    (new ValidateViewpointArgs
                    {
                        NavigatorItem = mNavigatorItem.Value,
                        Callback = OnACViewpointValidate
                    });
            }
            base.AddedToDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            // Only the Close context detaches the handlers; other context changes leave them in
            // place.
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
        /// Wraps the returned item in a new ViewPointParameterType instead of editing the old one,
        /// then expires the solution so CollectVolatileData_Custom emits it.
        /// </summary>
        void OnACViewpointValidate(NavigatorItemManaged item)
        {
            mNavigatorItem = new ViewPointParameterType(item);
            ExpireSolution(true);
        }

        /// <summary>
        /// Grasshopper identifies the parameter type in saved files by this Guid, so changing it
        /// stops existing files from finding it.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{167DD8C1-F683-4D89-B887-6CE1AB8F61B0}"); }
        }
        protected override Bitmap Icon
        {
            get { return Resources.Resources.Input_Param_Viewpoint; }
        }

        protected override string HtmlHelp_Source()
        {
            var html = new GH_HtmlFormatter(this)
            {
                Title = Resources.Resources.ViewPointParameter_HtmlHelp_Source_ARCHICAD_Viewpoint_Selector,
                Description =
                    Resources.Resources.ViewPointParameter_HtmlHelp_Source_Viewpoint_Selector_is_a_special_interface_object_that_contains_the_list_of_planar_Viewpoints__Floor_Plan__Section__Elevation_etc____available_in_the_Project_Map_of_your_current_ARCHICAD_project__The_list_is_updated_whenever_there_is_a_change_in_the_ARCHICAD_Project_Map_
            };

            html.AddRemark(Resources.Resources.ViewPointParameter_HtmlHelp_Source_By_using_the_Viewpoint_Selector_you_reference_a_Viewpoint_in_your_current_ARCHICAD_project__As_a_result__this_Grasshopper_network_becomes_dependent_on_your_current_ARCHICAD_model_,
                GH_HtmlFormatterPalette.Neutral, GH_HtmlFormatterFont.ParagraphSmall);

            return html.HtmlFormat();
        }

        protected override void CollectVolatileData_Custom()
        {
            // Clearing first means the output holds exactly zero or one item, whatever earlier
            // solutions left behind.
            m_data.Clear();
            if (mNavigatorItem != null)
            {
                m_data.Append(mNavigatorItem);
            }
        }

        public override void CreateAttributes()
        {
            m_attributes = new ViewPointAttribute(this);
        }

        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // With no item, nothing is written for it, and Read then has to cope with its absence.
            if (mNavigatorItem != null)
            {
                mNavigatorItem.Write(writer);
            }
            return base.Write(writer);
        }

        /// <summary>
        /// Always starts from a fresh item. If reading it throws a NullReferenceException, the
        /// parameter loads empty and base.Read still runs; any other exception also clears the item
        /// but is rethrown, so base.Read is skipped.
        /// </summary>
        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            try
            {
                mNavigatorItem = new ViewPointParameterType();
                mNavigatorItem.Read(reader);
            }
            catch (Exception e)
            {
                mNavigatorItem = null;
                if (e.GetType() != typeof(NullReferenceException))
                    throw;
            }
            return base.Read(reader);
        }
    }
}
