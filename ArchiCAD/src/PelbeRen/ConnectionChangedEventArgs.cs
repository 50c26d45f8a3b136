using System;

namespace PelbeRen
{
    /// <summary>
    /// Data object which telles the components if the connection is built.
    /// </summary>
    public class ConnectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Data object telling if the connection to ArchiCAD is established.
        /// </summary>
        public bool ConnectionState { get; set; }
    }
}
