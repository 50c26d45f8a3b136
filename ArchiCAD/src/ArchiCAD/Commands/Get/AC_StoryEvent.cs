using System;
using System.Runtime.Serialization;

using GH_IO.Serialization;

namespace ArchiCAD.Commands.Get
{
    /// <summary>
    ///   <para>Implements a class for story event input argument.</para>
    /// </summary>
    [DataContract, Serializable]
    public sealed class AC_StoryEvent : IAC_Command_Get
    {
        //// Fields

        #region Private

        /// <summary>
        ///   <para>Type of story event.</para>
        /// </summary>
        [DataMember(Name = "EventType")]
        private readonly AC_StoryEvent_Type mEventType;

        [DataMember(Name = "StoryItem")]
        private readonly ArchiCAD.Base.AC_StoryItem mStoryItem;
        /// <summary>
        /// Not a data member, so only the constructor sets it; each instance always reports the
        /// story-event command type.
        /// </summary>
        private readonly AC_Command_Get_Type mType;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets story item of the event.</para>
        /// </summary>
        public ArchiCAD.Base.AC_StoryItem StoryItem
        {
            get { return mStoryItem; }
        }

        /// <summary>
        ///   <para>Gets event type happens on story.</para>
        /// </summary>
        public AC_StoryEvent_Type EventType
        {
            get { return mEventType; }
        }

        /// <summary>
        ///   <para>Gets command type (story event here).</para>
        /// </summary>
        public AC_Command_Get_Type Type
        {
            get { return mType; }
        }

        #endregion

        //// Constructor

        #region Public

        /// <summary>
        ///   <para>Constructor.</para>
        /// </summary>
        public AC_StoryEvent()
        {
            // A new event has no story item and AC_None as its type until the data contract fills
            // them in.
            mStoryItem = null;
            mEventType = AC_StoryEvent_Type.AC_None;

            mType = AC_Command_Get_Type.StoryEvent;
        }

        #endregion
    }

    /// <summary>
    ///   <para>Implements a class for preview change input argument.</para>
    /// </summary>
    [DataContract, Serializable]
    public sealed class AC_Preview_Changed : IAC_Command_Get
    {
        //// Fields

        #region Private

        [DataMember(Name = "Guids")]
        private readonly System.Collections.Generic.List<System.Guid> mGuids;

        /// <summary>
        /// Not a data member; the constructor fixes it to Preview_Changed for every instance.
        /// </summary>
        private readonly AC_Command_Get_Type mType;

        #endregion

        //// Properties

        #region Public

        /// <summary>
        ///   <para>Gets collection of element GUIDs.</para>
        /// </summary>
        public System.Collections.Generic.List<System.Guid> Guids
        {
            get { return mGuids; }
        }

        /// <summary>
        ///   <para>Gets command type (preview changed here).</para>
        /// </summary>
        public AC_Command_Get_Type Type
        {
            get { return mType; }
        }

        #endregion

        //// Constructor

        #region Public

        /// <summary>
        ///   <para>Constructor.</para>
        /// </summary>
        public AC_Preview_Changed()
        {
            // Starts empty so Guids is never null on a freshly built instance.
            mGuids = new System.Collections.Generic.List<System.Guid>();
            mType = AC_Command_Get_Type.Preview_Changed;
        }

        #endregion
    }
}
