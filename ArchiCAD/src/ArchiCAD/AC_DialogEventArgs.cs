/*
 * Immutable event data reporting a dialog result: a boolean state and an error string, both set
 * once by the constructor and read back through get-only properties.
 */
using System;

using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;

using Eto.Forms;
using Eto.Drawing;
using Rhino;

namespace ArchiCAD
{
    public sealed class AC_DialogEventArgs : System.EventArgs
    {
        private readonly string mError;

        public string DialogError
        {
            get
            {
                return mError;
            }
        }

        private readonly bool mState;

        public bool DialogState
        {
            get
            {
                return mState;
            }
        }
        
        /// <summary>
        /// Both values are stored as given; null for the error is not checked.
        /// </summary>
        public AC_DialogEventArgs(bool state, string error)
        {
            this.mState = state;
            this.mError = error;
        }
    }
}
