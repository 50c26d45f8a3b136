/*
 * Payload-free event marking a classification change; its kind, Classification_Changed, is set
 * only by the constructor and is not read from the data.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_Classification_Changes : IAC_Command_Get
    {
        private readonly AC_Command_Get_Type mType;

        public AC_Command_Get_Type Type => mType;

        public AC_Classification_Changes()
        {
            mType = AC_Command_Get_Type.Classification_Changed;
        }
    }
}
