/*
 * Sends the current document's file name and instance Guid over the connection. The constructor
 * stores both values. Execute copies them into a Request serialized as FileName and InstanceGuid,
 * sends it, and discards whatever the reply contains.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_SendDocumentName: IAC_Command
    {
        #region Constructor
        /// <summary>
        /// Both values are stored exactly as given, with no checks, and are read only when Execute
        /// builds the request.
        /// </summary>
        public AC_SendDocumentName(string name, Guid guid)
        {
            mFileName = name;
            mInstanceGuid = guid;
        }
        #endregion

        #region IAC_Command
        [Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Constructor
            public Request(string name, Guid guid)
            {
                mFileName = name;
                mInstanceGuid = guid;
            }
            #endregion

            #region PublicMethods
            public string FileName => mFileName;
            public Guid InstanceGuid => mInstanceGuid;
            #endregion

            #region MemberVariables
            [DataMember(Name = "FileName")]
            private readonly string mFileName;
            [DataMember(Name = "InstanceGuid")]
            private readonly Guid mInstanceGuid;
            #endregion
        }

        /// <summary>
        /// Empty, because this command reads nothing from the reply.
        /// </summary>
        [Serializable]
        [DataContract]
        private sealed class Response
        {
        }

        public async Task<object>
        Execute()
        {
            var
            lRequest = new Request(mFileName, mInstanceGuid);
            string
            lJSON_Req = AC_Utility.Object.Serialize_Remoting(lRequest);
            // Awaited so that the task completes only after the send, and any exception from
            // SendAsync reaches the caller.
            await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_SendDocumentName, lJSON_Req).ConfigureAwait(false);
            // Always null, since this command produces no result.
            return null;
        }
        #endregion

        #region MemberVariables
        private readonly string mFileName;
        private readonly Guid mInstanceGuid;
        #endregion
    }
}
