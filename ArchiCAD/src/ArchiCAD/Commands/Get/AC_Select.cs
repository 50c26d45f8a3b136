/*
 * Event carrying the GUIDs of elements to select, read from the "Guids" member; the list starts
 * empty, so a missing member gives an empty list rather than null, and the kind is fixed to
 * Select.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_Select : IAC_Command_Get
    {
        [DataMember(Name = "Guids")]
        private readonly List<System.Guid> mElementGuids;
        private readonly AC_Command_Get_Type mType;

        public AC_Command_Get_Type Type => mType;
        public List<System.Guid> ElementGuids => mElementGuids;

        public AC_Select()
        {
            mElementGuids = new List<System.Guid>();
            mType = AC_Command_Get_Type.Select;
        }
    }
}
