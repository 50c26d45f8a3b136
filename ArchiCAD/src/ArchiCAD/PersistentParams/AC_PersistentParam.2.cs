/*
 * Tracks connection state for plain persistent parameters and fails their solution when
 * disconnected. OnConnectionChanged caches the connection state and error text, and reports
 * disconnects on top-level parameters at once. OnVolatileDataCollected checks the cached state
 * after each collection and reports the same text again. Message severity depends on
 * HasACModalWindow.
 */
using System.Windows.Forms;
using ArchiCAD.Resources;
using GH_IO.Serialization;
using Grasshopper.Documentation;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace ArchiCAD.PersistentParams
{
    public abstract partial class AC_PersistentParam<T> : GH_PersistentParam<T>, IAC_PersistentParam where T : class, IGH_Goo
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
        /// Each event overwrites the cached state and error text.
        /// </summary>
        private void OnConnectionChanged(object sender, AC_ConnectionChangedEventArgs args)
        {
            mIsConnected = args.ConnectionState;
            mConnectionError = args.ConnectionError;

            // Nested parameters and reconnects add no message.
            if (!mIsConnected && Attributes != null && Attributes.IsTopLevel)
            {
                // This branch takes its severity from the event argument, unlike
                // OnVolatileDataCollected, which reads the HasACModalWindow property.
                if (args.HasACModalWindow)
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, this.IsConnectedWhyNot);
                else
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, this.IsConnectedWhyNot);

                this.OnDisplayExpired(true);
            }
        }

        protected override void OnVolatileDataCollected()
        {
            // Setting the phase to Failed aborts this parameter's part of the solution while
            // disconnected.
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

        #endregion
    }
}
