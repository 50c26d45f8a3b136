/*
 * Base class for ArchiCAD Grasshopper components that reports the shared connection manager's
 * state on each component. The constructor and AddedToDocument subscribe to the manager's change
 * and suspend events, and RemovedFromDocument and the finalizer unsubscribe. Each event is passed
 * to RuntimeMessageHandling. ComputeData adds the current connection messages before the base
 * computation runs.
 */
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters.Hints;
using GH_IO.Serialization;
using RH = Rhino;
using ArchiCAD;
using ArchiCAD.Components;

namespace ArchiCAD
{
	public abstract partial class AC_Component : GH_Component, IAC_Component, IAC_Connection
	{
		public bool IsConnectionEnabled
		{
			get { return AC_ConnectionManager.Instance.IsConnectionEnabled; }
		}

		protected AC_Component(string name, string nickname, string description, string category, string subCategory) :
			base(name, nickname, description, category, subCategory)
		{
			// Subscribes at construction so the component can react to connection events even
			// before it is added to a document.
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnACSuspendedConnectionEvent;
		}

		~AC_Component()
		{
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnACSuspendedConnectionEvent;
		}

		public override void AddedToDocument(GH_Document document)
		{
			base.AddedToDocument(document);
			// Removing the handlers before adding them again means a component that is constructed
			// and then added, or added more than once, is subscribed only once.
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnACSuspendedConnectionEvent;
			AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChangedEvent;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnACSuspendedConnectionEvent;
		}

		public override void RemovedFromDocument(GH_Document document)
		{
			base.RemovedFromDocument(document);
			AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChangedEvent;
			AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnACSuspendedConnectionEvent;
		}

		private void OnConnectionChangedEvent(object sender, ConnectionChangedEventArgs args)
		{
			RuntimeMessageHandling.ManageConnectionEvent(this, args.ConnectionStatus);
		}

		private void OnACSuspendedConnectionEvent(object sender, ConnectionSuspendedEventArgs args)
		{
			RuntimeMessageHandling.ManageConnectionSuspendedEvent(this, args.ConnectionSuspendedStatus);

			// When the connection resumes after a solution failed, the solution is expired and
			// recomputed. A suspension never triggers this.
			if (Phase == GH_SolutionPhase.Failed && !args.IsConnectionSuspended) {
				ExpireSolution(true);
			}
		}

		public override void ComputeData()
		{
			var connectionStatus = AC_ConnectionManager.Instance.ConnectionStatus;
			var connectionSuspendedStatus = AC_ConnectionManager.Instance.ConnectionSuspendedStatus;
			RuntimeMessageHandling.AddRuntimeMessages(this, connectionStatus, connectionSuspendedStatus);

			// The phase is marked Failed before base.ComputeData runs, so an error in either
			// status applies to this solution.
			if (connectionStatus.HasError || connectionSuspendedStatus.HasError) {
		        Phase = GH_SolutionPhase.Failed;
		    }

			base.ComputeData();
		}
	}
}
