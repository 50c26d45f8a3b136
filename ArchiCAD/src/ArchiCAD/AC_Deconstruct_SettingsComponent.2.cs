/*
 * Provides the shared base for the deconstruct-settings components. It keeps FullNamesChanged
 * subscribed to CentralSettings.CanvasFullNamesChanged while the component is in an open document:
 * the constructor subscribes, AddedToDocument re-subscribes, and removal, document close and the
 * finalizer unsubscribe. On save, it writes a version entry under its own key before the base
 * data. Subclasses override FullNamesChanged, the Guid and the per-type version keys.
 */
using System;
using Grasshopper;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using GH_IO.Types;

namespace ArchiCAD
{
    public abstract class AC_Deconstruct_SettingsComponent : AC_Component
    {
        protected AC_Deconstruct_SettingsComponent(String name, String nickname, String description, String category, String subCategory)
          : base(name, nickname, description, category, subCategory)
        {
            // This is the default version. Derived constructors run after this one and assign
            // their own value.
            mVersion = new GH_Version(1, 0, 0);
            // The subscription keeps the component reachable from the static event, so it is
            // released when the component leaves its document or the document closes.
            CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
        }

        /// <summary>
        /// The Guid is empty at this level; each concrete component shown overrides it with a fixed
        /// value.
        /// </summary>
        public override Guid ComponentGuid => Guid.Empty;

        public override bool IsBakeCapable => false;

        public override bool IsPreviewCapable => false;

        ~AC_Deconstruct_SettingsComponent()
        {
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // Removing the handler first keeps exactly one registered. The constructor has already
            // subscribed, so a plain add here would make FullNamesChanged run twice for each
            // event.
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
            CentralSettings.CanvasFullNamesChanged += FullNamesChanged;
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
            base.RemovedFromDocument(document);
        }

        public override void DocumentContextChanged(GH_Document document, GH_DocumentContext context)
        {
            base.DocumentContextChanged(document, context);
            // Only a Close context drops the subscription; other context changes leave it in
            // place.
            if (context == GH_DocumentContext.Close)
                CentralSettings.CanvasFullNamesChanged -= FullNamesChanged;
        }

        protected override void AfterSolveInstance()
        {
        }

        protected override void BeforeSolveInstance()
        {
        }

        /// <summary>
        /// This no-op hook runs when the event fires; overrides rename parameters to match the
        /// full-name setting.
        /// </summary>
        protected virtual void FullNamesChanged()
        {
        }

        public override bool Read(GH_IReader reader)
        {
            // The version read here is not used, and both paths end in base.Read, so the result
            // always comes from the base class.
            try
            {
                // A missing version entry from older files is tolerated, and the base data is still
                // read.
                reader.GetVersion("AC_Deconstruct_Settings_Component");
            }
            catch (NullReferenceException)
            {
                return base.Read(reader);
            }

            return base.Read(reader);
        }

        public override bool Write(GH_IWriter writer)
        {
            // The key must match the one read in Read.
            writer.SetVersion("AC_Deconstruct_Settings_Component", mVersion);

            return base.Write(writer);
        }
    }
}
