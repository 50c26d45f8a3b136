/*
 * Tracks the ARCHICAD connection state of a component and stops its solution while the link is
 * down. OnConnectionChangedEvent copies the event's state, error text and modal-window flag into
 * fields, and CollectData reads them back through the properties.
 */
using GH_IO.Serialization;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GH_IO.Types;
using Rhino.Display;
using ArchiCAD.Properties;
using ArchiCAD.Attributes;
using Rhino.Geometry;
using ArchiCAD.Resources;

namespace ArchiCAD
{
    public abstract partial class AC_Component : GH_Component, Components.IAC_Component, IAC_Connection
	{
		#region Connection
		public bool IsConnected					{ get { return mIsConnected;	 } }
		public string IsConnectedWhyNot			{ get { return mConnectionError; } }
		public bool HasACModalWindow			{ get { return mHasACModalWindow; } }

		protected virtual void OnConnectionChangedEvent(object sender, AC_ConnectionChangedEventArgs args)
		{
			mIsConnected		= args.ConnectionState;
			mConnectionError	= args.ConnectionError;
			mHasACModalWindow	= args.HasACModalWindow;
		}

		public override void CollectData()
		{
			if (!IsConnected)
            {
				// When disconnected, the phase is marked failed and the error text is shown as a
				// warning if ARCHICAD has a modal window open, otherwise as an error.
				Phase = GH_SolutionPhase.Failed;
				if (HasACModalWindow)
					AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, IsConnectedWhyNot);
				else
					AddRuntimeMessage(GH_RuntimeMessageLevel.Error, IsConnectedWhyNot);
			}
				
			// Runs even when disconnected, after the failure has been flagged.
			base.CollectData();
		}
		#endregion
	}
}
