/*
 * Tracks connection state for a generic parameter and fails the solution when the connection is
 * down. OnConnectionChanged caches the state, error text and modal-window flag from each event,
 * and reports at once for top-level parameters. OnVolatileDataCollected reads the same cached
 * fields after each collection.
 */
using System.Windows.Forms;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using Grasshopper.Documentation;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;

namespace ArchiCAD.Params
{
    public abstract partial class AC_Param<T> : GH_Param<T>, IAC_Param where T : class, IGH_Goo
    {

        #region [ConnectionData]

        public bool IsConnected
        {
            get { return mIsConnected; }
        }
        public string IsConnectedWhyNot
        {
            get { return mConnectionError; }
        }
        public bool HasACModalWindow
        {
            get { return mHasACModalWindow; }
        }

        /// <summary>
        /// Overwrites all three cached fields on every event, so they always reflect the latest
        /// one.
        /// </summary>
        private void OnConnectionChanged(object sender, AC_ConnectionChangedEventArgs args)
        {
            mIsConnected = args.ConnectionState;
            mConnectionError = args.ConnectionError;
            mHasACModalWindow = args.HasACModalWindow;

            // Only a disconnect on a top-level parameter is reported here. Reconnecting adds no
            // message.
            if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
            {
                // An open modal window lowers the message to a warning.
                if (args.HasACModalWindow)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, this.IsConnectedWhyNot);
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, this.IsConnectedWhyNot);

                // Redraws the canvas so the new message shows.
                this.OnDisplayExpired(true);
            }
        }

        #endregion
        /// <summary>
        /// Marking the phase Failed stops this parameter's solution whenever it is disconnected at
        /// collection time.
        /// </summary>
        protected override void OnVolatileDataCollected()
        {
            if (!this.IsConnected)
            {
                // Abort the script
                this.Phase = GH_SolutionPhase.Failed;
                if (HasACModalWindow)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, this.IsConnectedWhyNot);
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, this.IsConnectedWhyNot);

                this.OnDisplayExpired(true);
            }
        }
    }
}
