/*
 * Base canvas attributes for Grasshopper objects whose value is picked from ARCHICAD rather than
 * wired in. A small state machine gates clicks. A left or right press on the value area moves
 * Changeable to Requested, and the next release moves it to Changing and calls the subclass's
 * HandleInputClick. The subclass calls HandleValueChanged when its picker finishes. Connection
 * events from the shared manager switch between Locked and Changeable, so clicks are ignored while
 * disconnected.
 */
using System.Windows.Forms;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using GH_IO.Serialization;
using System.Drawing;
using Grasshopper.GUI;
using GrassHopperConnection;
using PelbeRen.ArchiCADAttributes;

namespace PelbeRen
{
    public abstract class AC_Attributes<T> : GH_Attributes<T> where T : IGH_DocumentObject
    {
        /// <summary>
        /// Changeable accepts a new click, Requested waits for the mouse release, Changing means a
        /// picker is open, and Locked is set while the connection is down.
        /// </summary>
        protected enum AC_AttributesState
        {
            Changeable,
            Requested,
            Changing,
            Locked
        }

        protected AC_AttributesState mState = AC_AttributesState.Changeable;
        /// <summary>
        /// Starts true and is then updated only by OnConnectionChanged.
        /// </summary>
        private bool mIsConnected = true;

        /// <summary>
        /// Left part of Bounds, which is the total width minus the value width; with a Bounds width
        /// of 100 and a value length of 70 this gives a 30-wide area starting at Bounds.Left.
        /// </summary>
        protected RectangleF NameBounds
        {
            get
            {
                CalculateLengths();
                var corrected = Bounds;
                corrected.Width -= mValueLength;
                return corrected;
            }
        }

        /// <summary>
        /// Right part of Bounds, starting mNameLength past the left edge; it lines up with
        /// NameBounds only while Bounds.Width equals mNameLength plus mValueLength, as the subclass
        /// layout sets it.
        /// </summary>
        protected RectangleF ValueBounds
        {
            get
            {
                CalculateLengths();
                var corrected = Bounds;
                corrected.X = Bounds.Left + mNameLength;
                corrected.Width = mValueLength;
                return corrected;
            }
        }

        public bool IsConnected
        {
            get { return mIsConnected; }
        }

        public string IsConnectedWhyNot
        {
            get { return Resources.Resources.Connection_Error; }
        }

        public bool IsClickable
        {
            get { return mState == AC_AttributesState.Changeable; }
        }

        /// <summary>
        /// Starting widths, used until CalculateLengths replaces them.
        /// </summary>
        protected float mNameLength = 40;
        protected float mValueLength = 40;

        protected AC_Attributes(T owner) : base(owner)
        {
            PelbeRenManager.Instance.ConnectionChangedEvent += OnConnectionChanged;
        }

        ~AC_Attributes()
        {
            PelbeRenManager.Instance.ConnectionChangedEvent -= OnConnectionChanged;
        }

        /// <summary>
        /// A lost connection forces Locked even in the middle of a change, and a restored one
        /// resets to Changeable.
        /// </summary>
        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs args)
        {
            mState = args.ConnectionState ? AC_AttributesState.Changeable : AC_AttributesState.Locked;
            mIsConnected = args.ConnectionState;
        }

        protected abstract void CalculateLengths();

        /// <summary>
        /// Subclasses call this when their picker closes, whatever its result, so clicks are
        /// accepted again; a Locked state set in the meantime is kept.
        /// </summary>
        protected void HandleValueChanged()
        {
            if (mState == AC_AttributesState.Locked)
                return;
            mState = AC_AttributesState.Changeable;
        }

        public override GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            if (ValueBounds.Contains(e.CanvasLocation))
            {
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    // Only a Changeable attribute starts a request; a press while Changing is
                    // swallowed, so a second picker is not opened.
                    if (mState == AC_AttributesState.Changeable)
                    {
                        mState = AC_AttributesState.Requested;
                    }
                    if (mState == AC_AttributesState.Changing)
                        return GH_ObjectResponse.Handled;
                }
            }
            return base.RespondToMouseUp(sender, e);
        }

        public override GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            // The release need not be over the value area: any release while Requested opens the
            // picker.
            switch (mState)
            {
                case AC_AttributesState.Locked:
                    return GH_ObjectResponse.Ignore;
                case AC_AttributesState.Requested:
                    mState = AC_AttributesState.Changing;
                    HandleInputClick();
                    return GH_ObjectResponse.Handled;
                default:
                    return base.RespondToMouseUp(sender, e);
            }
        }

        protected abstract void HandleInputClick();
    }

    public abstract class AC_InputAttributes<T> : AC_Attributes<T> where T : IGH_DocumentObject
    {
        public override bool HasInputGrip
        {
            get { return false; }
        }

        protected AC_InputAttributes(T owner) : base(owner) {}
    }
}
