/*
 * Asks the add-on to delete library parts identified by one Guid. Execute wraps the Guid in a
 * private Request, serializes it under the delete-lib-part command, sends it through the shared
 * connection manager and returns null, ignoring the reply string.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_DeleteLibParts : IAC_Command
    {
        #region Fields
        private readonly Guid mGuid;
        #endregion Fields
        
        #region Constructors
        public AC_DeleteLibParts(Guid guid)
        {
            mGuid = guid;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mGuid);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_DeleteLibPart, request));

            await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_DeleteLibPart, requestStr, false);
            
            // The awaited send is the only effect, and no part of the reply reaches the caller.
            return null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            /// <summary>
            /// Serialized under the key "Guid", the same key the create-lib-parts request uses for
            /// its Guid.
            /// </summary>
            [DataMember(Name = "Guid")]
            private readonly Guid mGuid;
            public Guid Guid { get { return mGuid; } }
            #endregion Fields & Properties

            #region Constructors
            public Request(Guid guid)
            {
                mGuid = guid;
            }
            #endregion Constructors
        }
        
        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
            // Dummy class
        }
        #endregion Private Member Classes
    }
}
