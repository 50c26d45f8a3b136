/*
 * Event reporting no changes, carrying an optional "Title" string that starts empty; the kind is
 * fixed to No_Changes by the constructor rather than read from the data.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_NoChanges : IAC_Command_Get
    {
        private readonly AC_Command_Get_Type mType;
        [DataMember(Name = "Title")]
        private readonly string mTitle;

        public AC_Command_Get_Type Type => mType;
        public string Title => mTitle;

        public AC_NoChanges()
        {
            mType = AC_Command_Get_Type.No_Changes;
            mTitle = string.Empty;
        }
    }
}
