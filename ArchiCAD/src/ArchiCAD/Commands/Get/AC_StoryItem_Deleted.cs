/*
 * Carries a story item read through a data contract under the name StoryItem. Its Type is always
 * Story_Deleted, set by the constructor, and is kept out of the contract.
 */
using System;
using System.Runtime.Serialization;

using ArchiCAD.Base;

namespace ArchiCAD.Commands.Get
{
    [Serializable, DataContract]
    public sealed class AC_StoryItem_Deleted : IAC_Command_Get
    {
        /// <summary>
        /// Only deserialization sets this field; after the constructor it is null.
        /// </summary>
        [DataMember(Name = "StoryItem"   )] private readonly AC_StoryItem           mStoryItem;
                                            private readonly AC_Command_Get_Type    mType     ;

        public AC_StoryItem        StoryItem { get { return mStoryItem; } }
        public AC_Command_Get_Type    Type   { get { return mType     ; } }

        public AC_StoryItem_Deleted()
        {
            mStoryItem = null;
            mType      = AC_Command_Get_Type.Story_Deleted;
        }
    }
}
