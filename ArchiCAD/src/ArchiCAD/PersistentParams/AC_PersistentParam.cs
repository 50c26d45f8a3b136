/*
 * Base for ARCHICAD-aware Grasshopper persistent parameters of any goo type, plus the event
 * arguments that hand collected values to listeners. Each instance subscribes to the
 * AC_ConnectionManager singleton's connection and suspension events on construction, and
 * re-subscribes once when added to a document. It unsubscribes on removal, on document close or on
 * finalization. After Grasshopper collects volatile data, the parameter posts runtime messages for
 * the current connection state and then raises VolatileDataCollected with the non-null values.
 */
using ArchiCAD.Base;
using ArchiCAD.Types;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;

namespace ArchiCAD.PersistentParams
{
    public sealed class AC_VolatileDataCollectedEventArgs<T> : EventArgs where T : class, IGH_Goo
    {
        /// <summary>
        /// Holds the sequence exactly as it was passed to the constructor; nothing here copies or
        /// filters it.
        /// </summary>
        private readonly IEnumerable<T> mArray;
        public IEnumerable<T> Array => mArray;
        public AC_VolatileDataCollectedEventArgs(IEnumerable<T> array) { mArray = array; }
    }

    public abstract class AC_PersistentParam<T> : GH_PersistentParam<T> where T : class, IGH_Goo
    {
        /// <summary>
        /// delegate that is assigned when the volatile data is collected
        /// </summary>
        public delegate void AC_VolatileDataCollected(object sender, AC_VolatileDataCollectedEventArgs<T> eventArgs);
        /// <summary>
        /// event is launched when the volatile data is collected
        /// </summary>
        public event AC_VolatileDataCollected VolatileDataCollected;
        public bool IsConnectionEnabled => AC_ConnectionManager.Instance.IsConnectionEnabled;

        /// <summary>
        /// Both constructors subscribe the same two handlers, so every subclass instance listens
        /// from creation whichever constructor it calls.
        /// </summary>
        protected AC_PersistentParam(GH_InstanceDescription tag) : base(tag)
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
        }

        protected AC_PersistentParam(string name, string nickname, string description, string category, string subcategory) : base(name, nickname, description, category, subcategory)
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent += OnConnectionSuspendedStatusChanged;
        }

        /// <summary>
        /// Unsubscribes when the object is finalized. The singleton's events keep the parameter
        /// referenced while they are subscribed, so removing it from its document or closing the
        /// document unsubscribes too.
        /// </summary>
        ~AC_PersistentParam()
        {
            AC_ConnectionManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
            AC_ConnectionManager.Instance.ConnectionSuspendedEvent -= OnConnectionSuspendedStatusChanged;
        }

        public override void AddedToDocument(GH_Document document)
        {
            base.AddedToDocument(document);
            // Remove-then-add leaves exactly one subscription per handler even though the
            // constructor already added one; removing an absent handler is a no-op.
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
            // The null-conditional covers a parameter that has no attributes yet. A top-level
            // parameter recomputes immediately once suspension ends, while an input or output
            // owned by a component does not.
            if (Attributes?.IsTopLevel == true && args.IsConnectionSuspended == false)
                ExpireSolution(true);
        }

        protected override void OnVolatileDataCollected()
        {
            // Messages are rebuilt from the singleton's current state rather than from the last
            // event received, so they reflect the status at collection time.
            RuntimeMessageHandling.AddRuntimeMessages(this, AC_ConnectionManager.Instance.ConnectionStatus,
                AC_ConnectionManager.Instance.ConnectionSuspendedStatus);

            // Subscribers receive only the non-null items of the collected data; with no
            // subscribers the arguments object is never created.
            VolatileDataCollected?.Invoke(this, new AC_VolatileDataCollectedEventArgs<T>(m_data.NonNulls));
        }

        protected bool IsPersistentDataValid(IGH_Goo typeData)
        {
            // Null counts as invalid; otherwise the goo's own IsValid decides.
            if (typeData == null)
                return false;

            return typeData.IsValid;
        }
    }
}
