/*
 * Event data reporting a newly created attribute: the IAC_Attr is read from the "Attribute"
 * member, and mType, lacking a DataMember attribute, is set only by the constructor to
 * Attribute_Created.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    #region Existing Code

    [Serializable]
    [DataContract]
    public sealed class AC_Attribute_Created : IAC_Command_Get
    {
        [DataMember(Name = "Attribute")]
        private IAC_Attr mAttribute;
        private readonly AC_Command_Get_Type mType;

        public IAC_Attr Attribute => mAttribute;
        public AC_Command_Get_Type Type => mType;

        public AC_Attribute_Created()
        {
            mType = AC_Command_Get_Type.Attribute_Created;
        }
    }
    #endregion
}
