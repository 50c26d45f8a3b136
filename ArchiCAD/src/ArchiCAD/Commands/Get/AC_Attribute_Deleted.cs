/*
 * Event data reporting a deleted attribute: the attribute comes from the "Attribute" member, while
 * mType has no DataMember attribute and is set only by the constructor to Attribute_Deleted.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_Attribute_Deleted : IAC_Command_Get
    {
        [DataMember(Name = "Attribute")]
        private readonly IAC_Attr mAttribute;
        private readonly AC_Command_Get_Type mType;

        public IAC_Attr Attribute => mAttribute;
        public AC_Command_Get_Type Type => mType;

        public AC_Attribute_Deleted()
        {
            mType = AC_Command_Get_Type.Attribute_Deleted;
        }
    }
}
