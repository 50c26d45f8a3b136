/*
 * Base class for Grasshopper parameters that track the connection state held by the shared
 * AC_ConnectionManager instance and fail their data collection while it reports a disconnect. Each
 * instance subscribes to the manager's ConnectionChangedEvent in its constructor. It resubscribes
 * when added to a document and unsubscribes when removed or finalized. The event handler caches
 * the state, the error text and the modal-window flag. Top-level parameters also post a runtime
 * message and redraw. OnVolatileDataCollected reads only these cached fields, so its result
 * depends on the last event or on the snapshot taken in AddedToDocument.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

namespace ArchiCAD
{
	namespace Params
	{
		public abstract class AC_Param<T> : GH_Param<T> , IAC_Param where T: class, IGH_Goo
		{
			#region AC connection
			/// <summary>
			/// Set only by the event handler and AddedToDocument, so IsConnectedWhyNot stays null
			/// until one of them runs, even while IsConnected reports true.
			/// </summary>
			private string mConnectionError;
			private bool mIsConnected;
			public bool IsConnected { get { return mIsConnected; } }

			/// <summary>
			/// Istead of saying "Disconnected ..."
			/// </summary>
			public string IsConnectedWhyNot { get { return mConnectionError; } }
			private bool mHasACModalWindow;
			public bool HasACModalWindow { get { return mHasACModalWindow; } }
			#endregion
			#region Constructor
			/// <summary>
			/// Initializes a new instance of the AC_Param class.
			/// </summary>
			protected AC_Param(IGH_InstanceDescription tag) : base(tag)
			{
				// Starts out as connected so that a fresh parameter does not fail before any event
				// or document snapshot arrives.
				mIsConnected = true;
				mHasACModalWindow = false;
				AC_ConnectionManager.Instance.ConnectionChangedEvent += new AC_ConnectionManager.AC_ConnectionChangedDelegate(OnConnectionChanged);
			}
			/// <summary>
			/// Initializes a new instance of the AC_Param class.
			/// </summary>
			protected AC_Param(string name, string nickname, string description,string category, string subcategory, GH_ParamAccess access) : 
			base(name, nickname, description , category, subcategory, access)
			{
				mIsConnected = true;
				mHasACModalWindow = false;
				AC_ConnectionManager.Instance.ConnectionChangedEvent += new AC_ConnectionManager.AC_ConnectionChangedDelegate(OnConnectionChanged);
			}

			/// <summary>
			/// Detaches the handler from the shared manager when the instance is finalized.
			/// </summary>
			~AC_Param() 
			{
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
			}
			#endregion
			#region Event hooks
			private void OnConnectionChanged(object sender , AC_ConnectionChangedEventArgs args)
			{
				mIsConnected = args.ConnectionState;
				mConnectionError = args.ConnectionError;
				mHasACModalWindow = args.HasACModalWindow;
				// Only top-level parameters, those not owned by a component, post messages. An
				// open ArchiCAD modal window makes the message a warning; any other disconnect
				// gives an error.
				if(!mIsConnected && Attributes != null && Attributes.IsTopLevel)
				{
					if(args.HasACModalWindow)
					{ this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning , IsConnectedWhyNot); }
					else
					{ this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error , IsConnectedWhyNot); }
					// Requests a redraw so the message state shows on the canvas without waiting
					// for a new solution.
					this.OnDisplayExpired(true);
				}
			}
			/// <summary>
			/// Runs after data collection and does not call the base implementation. While
			/// disconnected it sets the phase to Failed and re-posts the cached message, so each
			/// solution shows it again.
			/// </summary>
			protected override void OnVolatileDataCollected()
			{
				if(!IsConnected)
				{
					Phase = GH_SolutionPhase.Failed;
					if(HasACModalWindow)
					{ this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning , IsConnectedWhyNot); }
					else
					{ this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error , IsConnectedWhyNot); }
					this.OnDisplayExpired(true);
				}
			}
			#endregion
			#region Document
			public override void AddedToDocument(GH_Document document)
			{
				// Removing before adding leaves exactly one subscription. This holds whether the
				// constructor's subscription is still attached or RemovedFromDocument has already
				// detached it.
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
				AC_ConnectionManager.Instance.ConnectionChangedEvent += new AC_ConnectionManager.AC_ConnectionChangedDelegate(OnConnectionChanged);
				// Only top-level parameters copy the manager's current state. Child parameters
				// keep what the constructor or the last event set.
				if(Attributes != null && Attributes.IsTopLevel)
				{
					mIsConnected = AC_ConnectionManager.Instance.IsConnected;					
					mConnectionError = AC_ConnectionManager.Instance.ConnectionError;
					mHasACModalWindow = AC_ConnectionManager.Instance.HasACModalWindow;
				}				
			}
			public override void RemovedFromDocument(GH_Document document)
			{
				// Once detached, a removed parameter no longer receives state changes or posts
				// messages.
				AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
				base.RemovedFromDocument(document);
			}
			#endregion
		}
	}
}
