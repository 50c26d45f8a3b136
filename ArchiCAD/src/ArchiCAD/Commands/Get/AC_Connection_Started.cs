/*
 * Payload-free event marking that the connection started; its kind, Connection_Started, is set
 * only by the constructor and not by the data.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_Connection_Started : IAC_Command_Get
    {
        private readonly AC_Command_Get_Type mType;
        public AC_Command_Get_Type Type => mType;

        public AC_Connection_Started()
        {
            mType = AC_Command_Get_Type.Connection_Started;
        }
    }
}
