/*
 * Holds an add-on command name and its parameters for serialization; the constructor wraps the
 * parameters in a private holder class so they serialize one level deeper, and the Parameters
 * property reads them back out of that holder. Both fields are readonly and set only by the
 * constructor, so a request cannot change after creation.
 */
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.Commands
{
    /// <summary>
    /// The request twin of AC_AddonCommandResponse. The payload is sent nested as
    /// {"command": ..., "parameters": {"addOnCommandParameters": ...}}.
    /// </summary>
    [Serializable]
    [DataContract]
    public sealed class AC_AddonCommandRequest<T> where T : class
    {
        #region Fields & Properties
        [DataMember(Name = "command")]
        private readonly string mCommand;
        public string Command { get { return mCommand; } }

        [DataMember(Name = "parameters")]
        private readonly AC_AddonCommandParameters mParameters;
        /// <summary>
        /// The constructor always creates a holder, even for null parameters, so for an object
        /// built that way this returns null rather than throwing.
        /// </summary>
        public T Parameters { get { return mParameters.Parameters; } }
        #endregion Fields & Properties

        #region Constructors
        public AC_AddonCommandRequest(string commandName, T parameters)
        {
            mCommand = commandName;
            mParameters = new AC_AddonCommandParameters(parameters);
        }
        #endregion Constructors

        #region Private Member Classes
        [Serializable]
        [DataContract]
        private sealed class AC_AddonCommandParameters
        {
            #region Fields & Properties
            [DataMember(Name = "addOnCommandParameters")]
            private readonly T mParameters;
            public T Parameters { get { return mParameters; } }
            #endregion Fields & Properties

            #region Constructors
            public AC_AddonCommandParameters(T parameters)
            {
                mParameters = parameters;
            }
            #endregion Constructors
        }
        #endregion Private Member Classes
    }
}
