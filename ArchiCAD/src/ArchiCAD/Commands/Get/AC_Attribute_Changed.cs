/*
 * Event data reporting a changed attribute: the attribute is read from the "Attribute" member, and
 * mType, having no DataMember attribute, is set only by the constructor to Attribute_Changed.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    #region 기존 코드

    [Serializable]
    [DataContract]
    public sealed class AC_Attribute_Changed : IAC_Command_Get
    {
        [DataMember(Name = "Attribute")]
        private IAC_Attr mAttribute;
        private readonly AC_Command_Get_Type mType;

        public IAC_Attr Attribute => mAttribute;
        public AC_Command_Get_Type Type => mType;

        public AC_Attribute_Changed()
        {
            mType = AC_Command_Get_Type.Attribute_Changed;
        }
    }
    #endregion

}
