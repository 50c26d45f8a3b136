/*
 * Payload-free event marking library part changes; its kind, LibPart_Changes, is set only by the
 * constructor and not by the data.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_LibPart_Changes : IAC_Command_Get
    {
        private readonly AC_Command_Get_Type mType;
        public AC_Command_Get_Type Type => mType;

        public AC_LibPart_Changes()
        {
            mType = AC_Command_Get_Type.LibPart_Changes;
        }
    }
}
