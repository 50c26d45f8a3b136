/*
 * Fetches from the add-on the default library part for one element type. Execute wraps the type in
 * a private Request, serializes it under the get-default-lib-part command, sends it through the
 * shared connection manager and deserializes the reply into the generic response envelope, whose
 * payload carries a single AC_LibPart. The part is returned as object, or null when the reply is
 * missing, unreadable or unsuccessful, or has no part.
 */
using System.Runtime.Serialization;
using System.Threading.Tasks;

using ArchiCAD.Base;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetDefaultLibPart : IAC_Command
    {
        #region Fields
        private readonly AC_Elem_Type mType;
        #endregion Fields

        #region Constructors
        public AC_GetDefaultLibPart(AC_Elem_Type type)
        {
            mType = type;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mType);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_GetDefaultLibPart, request));

            string output = await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_GetDefaultLibPart, requestStr, false);
            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(output);
            // Succeeded is checked before Result, so a payload from a failed reply is never used.
            Response result = response != null && response.Succeeded ? response.Result : null;

            return result != null ? result.LibPart : null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            [DataMember(Name = "Type")]
            private readonly AC_Elem_Type mType;
            public AC_Elem_Type Type { get { return mType; } }
            #endregion Fields & Properties

            #region Constructors
            public Request(AC_Elem_Type type)
            {
                mType = type;
            }
            #endregion Constructors
        }
        
        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
            #region Fields & Properties
            /// <summary>
            /// A singular key, unlike the list-valued "LibraryParts" of the create command.
            /// </summary>
            [DataMember(Name = "LibraryPart")]
            private readonly AC_LibPart mLibPart;
            public AC_LibPart LibPart { get { return mLibPart; } }
            #endregion Fields & Properties

            #region Constructors
            public Response()
            {
                mLibPart = null;
            }
            #endregion Constructors
        }
        #endregion Private Member Classes
    }
}
