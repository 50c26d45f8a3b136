using System;

using GrassHopperConnection;

namespace PelbeRen
{
    /// <summary>
    /// Class which elements are exchanged between the components.
    /// </summary>
    public class PelbeRenCommand
    {
        /// <summary>
        /// Enumeration for talking to ArchiCAD via GrassHopper
        /// </summary>
        public PelbeRenCommandStr CommandStr { get; set; }

        /// <summary>
        /// Object of any kind which defininces the command further: 
        /// To which old item refers, what favorite type was chosen...
        /// </summary>
        public object CommandParam { get; set; }


        /// <summary>
        /// Constructor with command string and command param should be used to send command to grasshopper.
        /// </summary>
        /// <param name="str"></param>
        /// <param name="param"></param>
        public PelbeRenCommand(PelbeRenCommandStr str, object param)
        {
            // Nothing is validated here. CommandParam is untyped, so a receiver has to cast it to
            // whatever the CommandStr implies, such as the referenced old item or the chosen
            // favorite type.
            this.CommandStr = str;
            this.CommandParam = param;
        }
    }

}
