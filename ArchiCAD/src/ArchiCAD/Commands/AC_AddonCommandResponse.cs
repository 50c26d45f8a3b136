/*
 * Models the reply envelope the add-on returns for a command: a success flag plus a nested result
 * object whose inner member carries the command-specific payload of type T. Readers check
 * Succeeded before using Result, which unwraps the nesting and yields null when the wrapper is
 * absent.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Commands
{
    [Serializable]
    [DataContract]
    public sealed class AC_AddonCommandResponse<T> where T : class
    {
        #region Fields & Properties
        [DataMember(Name = "succeeded")]
        private readonly bool mSucceeded;
        public bool Succeeded { get { return mSucceeded; } }

        [DataMember(Name = "result")]
        private readonly AC_AddonCommandResult mResult;
        /// <summary>
        /// The two levels of nesting, "result" and then "addOnCommandResponse", are flattened here,
        /// and a missing wrapper gives null rather than throwing.
        /// </summary>
        public T Result { get { return mResult == null ? null : mResult.Response; } }
        #endregion Fields & Properties

        #region Constructors
        public AC_AddonCommandResponse()
        {
            mSucceeded = false;
            mResult = null;
        }
        #endregion Constructors

        #region Private Member Classes
        [Serializable]
        [DataContract]
        private sealed class AC_AddonCommandResult
        {
            #region Fields & Properties
            [DataMember(Name = "addOnCommandResponse")]
            private readonly T mResponse;
            public T Response { get { return mResponse; } }
            #endregion Fields & Properties

            #region Constructors
            public AC_AddonCommandResult()
            {
                mResponse = null;
            }
            #endregion Constructors
        }
        #endregion Private Member Classes
    }
}
