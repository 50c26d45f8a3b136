/*
 * Abstract base for settings components that neither bake nor preview and leave the solve hooks
 * empty. It keeps each instance subscribed to the static CentralSettings.CanvasFullNamesChanged
 * event while the instance sits in a document, and subclasses react to that event by overriding
 * FullNamesChanged. Write stores mVersion under the "AC_BaseComponent" key before the inherited
 * data.
 */
using GH_IO.Serialization;
using GH_IO.Types;
using Grasshopper;
using Grasshopper.Kernel;
using System;

namespace ArchiCAD
{
	public abstract class AC_SettingsComponent : AC_Component
	{
		protected AC_SettingsComponent (string name, string nickname, string description, string category, string subCategory) :
			base (name, nickname, description, category, subCategory)
		{
			// This is the default version that Write stores. Subclasses may replace it in their
			// constructors, as the curtain wall component does with 2.0.0.
			this.mVersion = new GH_Version (1, 0, 0);

			// The static event keeps each instance reachable, so the handler is detached when the
			// component leaves its document or the document closes.
			CentralSettings.CanvasFullNamesChanged += this.FullNamesChanged;
		}

		public override Guid ComponentGuid {
			// This is a placeholder; each concrete component overrides it with its own GUID.
			get { return Guid.Empty; }
		}

		public override bool IsBakeCapable {
			get { return false; }
		}

		public override bool IsPreviewCapable {
			get { return false; }
		}

		~AC_SettingsComponent ()
		{
			CentralSettings.CanvasFullNamesChanged -= this.FullNamesChanged;
		}

		public override void AddedToDocument (GH_Document document)
		{
			base.AddedToDocument (document);
			// Removing the handler first keeps the add idempotent. Removing a handler that is not
			// attached does nothing, so a component added again after the constructor subscribed
			// still holds exactly one subscription.
			CentralSettings.CanvasFullNamesChanged -= this.FullNamesChanged;
			CentralSettings.CanvasFullNamesChanged += this.FullNamesChanged;
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			CentralSettings.CanvasFullNamesChanged -= this.FullNamesChanged;
			base.RemovedFromDocument (document);
		}

		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged (document, context);
			if (context == GH_DocumentContext.Close)
				CentralSettings.CanvasFullNamesChanged -= this.FullNamesChanged;
		}

		protected override void AfterSolveInstance ()
		{
		}

		protected override void BeforeSolveInstance ()
		{
		}

		protected virtual void FullNamesChanged ()
		{
		}

		public override bool Read (GH_IReader reader)
		{
			try {
				// This call only probes the key and discards the returned version. A
				// NullReferenceException is swallowed so that base.Read still runs.
				reader.GetVersion ("AC_BaseComponent");
			} catch (NullReferenceException) {
			}
			return base.Read (reader);
		}

		public override bool Write (GH_IWriter writer)
		{
			writer.SetVersion ("AC_BaseComponent", this.mVersion);

			return base.Write (writer);
		}
	}
}
