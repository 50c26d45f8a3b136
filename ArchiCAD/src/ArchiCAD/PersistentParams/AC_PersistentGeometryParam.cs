/*
 * Shared base for Grasshopper geometry parameters whose items are ARCHICAD geometric goo; it adds
 * viewport preview, baking into Rhino and reactions to the ARCHICAD connection. Each instance
 * subscribes to the two events of the AC_ConnectionManager singleton when built, and again without
 * doubling when added to a document. It unsubscribes when removed, when its document closes, or on
 * finalization. Both handlers pass the new status to RuntimeMessageHandling, and a resumed
 * connection makes a top-level parameter recompute. Baking and drawing walk the volatile data and
 * act only on items that implement the bake or preview interfaces.
 */
using ArchiCAD.Base;
using ArchiCAD.Commands;
using ArchiCAD.Resources;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ArchiCAD.PersistentParams
{
    public abstract partial class AC_PersistentGeometryParam<T> : GH_PersistentGeometryParam<T>, IGH_PreviewObject, IGH_BakeAwareObject
        where T : class, IAC_GeometricGoo
    {
        #region GHPreview

        /// <summary>
        /// Backing field for Hidden from IGH_PreviewObject, which Grasshopper reads to decide
        /// whether to call the draw methods; the draw methods here do not check it themselves.
        /// </summary>
        private bool mIsHidden;

        public override GH_Exposure Exposure => GH_Exposure.primary;

        public bool Hidden { get => mIsHidden; set => mIsHidden = value; }

        public virtual bool IsBakeCapable => true;

        public bool IsConnectionEnabled => AC_ConnectionManager.Instance.IsConnectionEnabled;

        public bool IsPreviewCapable => true;

        /// <summary>
        /// Delegates to the base class's preview box computation, so viewport clipping uses the
        /// extents the base derives from the data.
        /// </summary>
        public BoundingBox ClippingBox => Preview_ComputeClippingBox();

        #endregion

        protected AC_PersistentGeometryParam(string name, string nickname, string description, string category, string subcategory) :
            base(new GH_InstanceDescription(name, nickname, description, category, subcategory))
        {
            // Subscribing here lets the parameter receive connection events from the moment it
            // exists, before it is placed in a document.
            AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
        }

        /// <summary>
        /// Unsubscribes when the object is finalized. Because the singleton's event still
        /// references the parameter, this may not run while the subscription exists, so removing
        /// it from its document or closing the document unsubscribes too.
        /// </summary>
        ~AC_PersistentGeometryParam()
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // Removing before adding keeps exactly one subscription per handler. The constructor
            // has already attached one, and removing a handler that is not attached does nothing,
            // so adding alone would deliver each event twice.
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
            AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            base.RemovedFromDocument(document);
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            // Only the Close context unsubscribes; every other context change leaves the
            // subscriptions in place.
            if (context == GH_DocumentContext.Close)
            {
                AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
                AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
            }
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            RuntimeMessageHandling.ManageConnectionEvent(this, args.ConnectionStatus);            
        }

        private void OnConnectionSuspendedStatusChanged(object sender, ConnectionSuspendedEventArgs args)
        {
            RuntimeMessageHandling.ManageConnectionSuspendedEvent(this, args.ConnectionSuspendedStatus);            
            // Attributes can be null before the parameter has a canvas presence, hence the
            // null-conditional. Only a top-level parameter, not one owned by a component,
            // recomputes, and only when suspension has just ended; true asks for an immediate new
            // solution.
            if (Attributes?.IsTopLevel == true && args.IsConnectionSuspended == false)
                ExpireSolution(true);
        }

        protected override void Menu_AppendPromptOne(ToolStripDropDown menu) { }

        protected override void Menu_AppendPromptMore(ToolStripDropDown menu) { }

        protected override void Menu_AppendManageCollection(ToolStripDropDown menu) { }

        protected override GH_GetterResult Prompt_Plural(ref List<T> values) => GH_GetterResult.success;

        protected override GH_GetterResult Prompt_Singular(ref T value) => GH_GetterResult.success;

        #region GHPreview
        public virtual void BakeGeometry(RhinoDoc doc, List<Guid> objIds)
        {
            BakeGeometry(doc, null, objIds);
        }

        public virtual void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> objIds)
        {
            // A null attribute set falls back to the Rhino document's defaults, which the
            // two-argument overload relies on by passing null.
            if (att == null)
                att = doc.CreateDefaultAttributes();

            // AllData(true) skips null items, and items that do not implement IGH_BakeAwareData
            // are ignored. Only ids of bakes that report success are added to objIds.
            var cache = VolatileData.AllData(true).OfType<IGH_BakeAwareData>().ToList();

            for (int i = 0; i < cache.Count; i++)
            {
                var bakeAwareData = cache.ElementAt(i);

                Guid bakedGuid;

                if (bakeAwareData.BakeGeometry(doc, att, out bakedGuid))
                {
                    objIds.Add(bakedGuid);
                }
            }
        }

        public void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            if (this.VolatileData.IsEmpty || this.Locked)
                return;
            var cache = this.VolatileData.AllData(true).OfType<IGH_PreviewData>().ToList();

            for (int i = 0; i < cache.Count; i++)
            {
                var geom = cache.ElementAt(i);
                // When the top-level object is selected, the selection shading material is passed;
                // otherwise the material argument is null.
                geom.DrawViewportMeshes(new GH_PreviewMeshArgs(args.Viewport, args.Display,
                  Attributes.GetTopLevel.Selected == true ? args.ShadeMaterial_Selected : null, args.MeshingParameters));
            }

        }

        public void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (this.VolatileData.IsEmpty || this.Locked)
                return;
            var cache = this.VolatileData.AllData(true).OfType<IGH_PreviewData>().ToList();

            for (int i = 0; i < cache.Count; i++)
            {
                var geom = cache.ElementAt(i);
                // Wire colour follows selection of the top-level object, so a parameter inside a
                // component highlights when that component is selected.
                geom.DrawViewportWires(new GH_PreviewWireArgs(args.Viewport, args.Display,
                    Attributes.GetTopLevel.Selected == true ? args.WireColour_Selected : args.WireColour, args.DefaultCurveThickness));
            }
        }
        #endregion
    }
}
