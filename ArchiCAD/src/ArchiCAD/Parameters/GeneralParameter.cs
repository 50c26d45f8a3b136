/*
 * Base class for the ArchiCAD parameters that ties each instance to the AC_ConnectionManager
 * singleton. Connection and suspension changes become runtime messages through
 * RuntimeMessageHandling. Grasshopper calls the sealed CollectVolatileData_Custom, which emits one
 * null item at path {0}, index 0 while disconnected. Otherwise it hands over to the virtual
 * CollectVolatileData that subclasses override. Handlers are attached in the constructors,
 * reattached in AddedToDocument, and detached on removal, on document close and in the finalizer.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using GH_IO.Serialization;

namespace ArchiCAD.Parameters
{
	/// <summary>
	/// T must be a reference type, so default(T) in the disconnected branch is null.
	/// </summary>
	public abstract class GeneralParameter<T> : GH_Param<T>, IAC_Param where T : class, IGH_Goo
	{
		#region Constructors
		protected GeneralParameter (IGH_InstanceDescription tag)
			: base (tag)
		{
			// The manager is a singleton, so each instance subscribes here and unsubscribes when it
			// is removed from its document or the document closes.
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
		}

		protected GeneralParameter (string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
			: base (name, nickname, description, category, subcategory, access)
		{
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
		}

		~GeneralParameter ()
		{
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
		}
		#endregion

		#region Methods
		public override void AddedToDocument (GH_Document document)
		{
			base.AddedToDocument (document);
			// Unsubscribing first keeps a single handler for each event, since the constructor has
			// already subscribed.
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
		}

		public override void RemovedFromDocument (GH_Document document)
		{
			base.RemovedFromDocument (document);
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
		}

		public override void DocumentContextChanged (GH_Document document, GH_DocumentContext context)
		{
			base.DocumentContextChanged (document, context);
			if (context == GH_DocumentContext.Close) {
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
				AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
			}
		}

		private void OnConnectionChanged (object sender, ConnectionChangedEventArgs args)
		{
			RuntimeMessageHandling.ManageConnectionEvent (this, args.ConnectionStatus);
		}

		private void OnConnectionSuspendedStatusChanged (object sender, ConnectionSuspendedEventArgs args)
		{
			RuntimeMessageHandling.ManageConnectionSuspendedEvent (this, args.ConnectionSuspendedStatus);

			// Only a top-level parameter with attributes recomputes, and only once the connection
			// is no longer suspended; entering suspension just updates messages.
			if ((Attributes?.IsTopLevel ?? false) && !args.IsConnectionSuspended) {
				this.ExpireSolution (true);
			}
		}

		/// <summary>
		/// Refreshes messages from the manager's current connection and suspension status each time
		/// data has been collected.
		/// </summary>
		protected override void OnVolatileDataCollected ()
		{
			RuntimeMessageHandling.AddRuntimeMessages (this,
													   AC_ConnectionManager.Instance.ConnectionStatus,
													   AC_ConnectionManager.Instance.ConnectionSuspendedStatus);
		}

		protected sealed override void CollectVolatileData_Custom ()
		{
			if (!AC_ConnectionManager.Instance.IsConnected) {
				// The null item keeps one slot at {0}:0, so downstream components still receive an
				// item while disconnected.
				AddVolatileData (new GH_Path (0), 0, default (T));
				return;
			}

			CollectVolatileData ();
		}

		/// <summary>
		/// Empty by default, so a subclass that does not override it outputs nothing while
		/// connected.
		/// </summary>
		protected virtual void CollectVolatileData ()
		{

		}
		#endregion
	}
}
