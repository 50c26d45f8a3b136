/*
 * Defines navigator item event kinds and a serializable command that carries one navigator item
 * and its event kind. Execute forwards both to the navigator item manager singleton. The
 * constructor sets null and AC_None, and the data contract can fill both fields.
 */
using ArchiCAD.Base;
using System;
using System.Runtime.Serialization;

namespace ArchiCAD
{
  namespace Commands
  {
    namespace Get
    {
      /// <summary>
      /// Has the same values as AC_AttributeEvent_Type; AC_None (-1) marks an event kind that was
      /// never supplied.
      /// </summary>
      public enum AC_NavigatorEvent_Type
      {
        AC_None = -1,
        AC_Created = 0,
        AC_Changed = 1,
        AC_Deleted = 2
      }

      [Serializable()]
      [DataContract()]
      public sealed class AC_NavigatorItem_Event : IAC_Command_Get
      {
        #region Variables & Properties
        [DataMember(Name = "EventType")]
        private readonly AC_NavigatorEvent_Type mEventType;

        /// <summary>
        /// With no access modifier this field is private; it is exposed read-only through
        /// NavigatorItem.
        /// </summary>
        [DataMember(Name = "NavigatorItem")]
        readonly AC_NavigatorItem mNavigatorItem;
        public AC_NavigatorItem NavigatorItem
        {
          get
          {
            return mNavigatorItem;
          }
        }

        public AC_Command_Get_Type Type
        {
          // parameterless get type - returns type which initiated command, any instance
          get
          {
            return AC_Command_Get_Type.NavigatorItem_Event;
          }
        }
        #endregion

        #region Constructors
        public AC_NavigatorItem_Event() : base()
        {
          mNavigatorItem = null;
          mEventType = AC_NavigatorEvent_Type.AC_None;
        }
        #endregion

        #region Methods
        public void Execute()
        {
          // A null item or AC_None is forwarded unchanged to the manager.
          AC_NavigatorItemManager.Instance.ExpireNavItemEvent(mEventType, mNavigatorItem);
        }
        #endregion
      }
    }
  }
}
