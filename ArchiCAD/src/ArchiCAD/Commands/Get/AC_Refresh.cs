/*
 * Payload-free refresh event; its kind, Refresh, is set only by the constructor and is not read
 * from the data.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_Refresh : IAC_Command_Get
    {
        private readonly AC_Command_Get_Type mType;
        public AC_Command_Get_Type Type => mType;

        public AC_Refresh()
        {
            mType = AC_Command_Get_Type.Refresh;
        }
    }
}
