/*
 * A serializable command whose Execute passes its deserialized lock flag to the object manager's
 * asynchronous element-locking call.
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
      [Serializable()]
      [DataContract()]
      public sealed class AC_Lock : IAC_Command_Get
      {
        #region Variables & Properties
        public AC_Command_Get_Type Type
        {
          // parameterless get type - returns type which initiated command, any instance
          get
          {
            return AC_Command_Get_Type.Element_Lock;
          }
        }

        /// <summary>
        /// Comes from the "Lock" data member and defaults to false.
        /// </summary>
        [DataMember(Name = "Lock")]
        readonly private bool mLock;
        #endregion

        #region Constructors
        public AC_Lock() : base()
        {
          mLock = false;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Execute is async void, so it returns to its caller at the first incomplete await and the
        /// locking may still be running afterwards.
        /// </summary>
        public async void Execute()
        {
          await AC_ObjectManager.Instance.LockElementsAsync(mLock);
        }
        #endregion
      }
    }
  }
}
