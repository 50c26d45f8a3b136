/*
 * A serializable command that carries one element Guid and, when executed, asks the shared object
 * manager to update that element. The Guid comes in through the data contract, and the constructor
 * only sets defaults.
 */
using System.Runtime.Serialization;
using System;

namespace ArchiCAD
{
  namespace Commands
  {
    namespace Get
    {
      [Serializable()]
      [DataContract()]
      public sealed class AC_ElementChanged : IAC_Command_Get
      {
        #region Variables & Properties
        private readonly AC_Command_Get_Type mType;
        public AC_Command_Get_Type Type
        {
          get
          {
            return mType;
          }
        }

        /// <summary>
        /// Filled by the data contract from the "Guid" member even though it is readonly.
        /// </summary>
        [DataMember(Name = "Guid")]
        private readonly Guid mGuid;
        public Guid Guid
        {
          get
          {
            return mGuid;
          }
        }
        #endregion

        #region Constructors
        public AC_ElementChanged() : base()
        {
          mType = AC_Command_Get_Type.Element_Changed;
          // Guid.Empty stays here unless deserialization supplies a value.
          mGuid = Guid.Empty;
        }
        #endregion

        #region Methods
        public void Execute()
        {
          AC_ObjectManager.Instance.UpdateElement(mGuid);
        }
        #endregion
      }
    }
  }
}
