/*
 * Defines the attribute event kinds and a serializable command that carries one attribute and its
 * event kind. Execute hands both unchanged to the attribute manager singleton.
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
      /// AC_None (-1) is the constructor default and marks an event kind that was never supplied.
      /// </summary>
      public enum AC_AttributeEvent_Type
      {
        AC_None = -1,
        AC_Created = 0,
        AC_Changed = 1,
        AC_Deleted = 2
      }

      [Serializable()]
      [DataContract()]
      public sealed class AC_Attribute_Event : IAC_Command_Get
      {
        #region Variables & Properties
        public AC_Command_Get_Type Type
        {
          // parameterless get type - returns type which initiated command, any instance
          get
          {
            return AC_Command_Get_Type.Attribute_Event;
          }
        }

        /// <summary>
        /// The attribute is held through the IAC_Attr interface; it is null until the data contract
        /// fills it.
        /// </summary>
        [DataMember(Name = "Attribute")]
        private IAC_Attr mAttribute;

        [DataMember(Name = "EventType")]
        private readonly AC_AttributeEvent_Type mEventType;
        #endregion

        #region Constructors
        public AC_Attribute_Event() : base()
        {
          mAttribute = null;
          mEventType = AC_AttributeEvent_Type.AC_None;
        }
        #endregion

        #region Methods
        public void Execute()
        {
          // Both values are passed as they stand, including AC_None and a null attribute.
          AC_AttributeManager.Instance.ExpireAttributeEvent(mEventType, mAttribute);
        }
        #endregion
      }
    }
  }
}
