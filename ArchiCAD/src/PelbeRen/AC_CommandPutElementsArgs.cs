using System;
using System.Collections.Generic;
using Grasshopper.Kernel;

namespace PelbeRen
{
    /// <summary>
    /// Data object used as event argument defining the instations of AC_Commands
    /// that have to be put to ArchiCAD.
    /// </summary>
    public class AC_CommandPutElementsArgs
    {
        /// <summary>
        /// AC_Commands to put to ArchiCAD.
        /// </summary>
        public List<IAC_GeometricGoo> ManagedElems { get; set; }

        /// <summary>
        /// Component that handled adding by command.
        /// </summary>
        public GH_Component Sender { get; set; }

        /// <summary>
        /// Time the component sent the instantiation of AC_Commands.
        /// </summary>
        public DateTime Time { get; set; }
    }
}
