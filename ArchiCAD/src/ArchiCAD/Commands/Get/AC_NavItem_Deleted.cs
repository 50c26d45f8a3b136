/*
 * Event data for a deleted navigator item: the item is read from the "NavigatorItem" member and
 * stays null if the constructor runs and the member is absent; the kind is fixed to
 * NaviItem_Deleted.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands.Get
{
    [Serializable]
    [DataContract]
    public sealed class AC_NavItem_Deleted : IAC_Command_Get
    {
        [DataMember(Name = "NavigatorItem")]
        private readonly AC_NavigatorItem mNavigatorItem;
        private readonly AC_Command_Get_Type mType;

        public AC_NavigatorItem NavigatorItem => mNavigatorItem;

        public AC_Command_Get_Type Type => mType;

        public AC_NavItem_Deleted()
        {
            mNavigatorItem = null;
            mType = AC_Command_Get_Type.NaviItem_Deleted;
        }
    }
}
