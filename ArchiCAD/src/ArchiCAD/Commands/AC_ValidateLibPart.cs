/*
 * Sends a library part to the add-on for validation and returns the library part that comes back.
 * Execute wraps the part in a Request whose member is named LibraryPart and sends it under the
 * ValidateLibPart command name. It then unpacks a Response that uses the same member name.
 */
using ArchiCAD.Base;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace ArchiCAD.Commands
{
    public sealed class AC_ValidateLibPart : IAC_Command
    {
        readonly AC_LibPart mLibPart;

        public AC_ValidateLibPart(AC_LibPart libpart)
        {
            mLibPart = libpart;
        }

        public async Task<dynamic> Execute()
        {
            var request = new Request(mLibPart);

            System.String request_jssc = AC_Utility.Object.Serialize_Remoting
            (new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_ValidateLibPart, request));

            var response_jssc = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_ValidateLibPart, request_jssc);

            var response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(response_jssc);

            // The result is the returned part, not a true or false flag. Callers get null when
            // there is no reply or when the command did not succeed.
            var result = response != null && response.Succeeded
                             ? response.Result
                             : null;
            return result?.LibPart;
        }

        [System.Serializable, DataContract]
        sealed class Request
        {
            [DataMember(Name = "LibraryPart")]
            readonly private AC_LibPart mLibPart;

            public AC_LibPart LibPart => mLibPart;

            public Request(AC_LibPart libpart)
            {
                mLibPart = libpart;
            }
        }

        [System.Serializable, DataContract]
        sealed class Response
        {
            [DataMember(Name = "LibraryPart")]
            readonly private AC_LibPart mLibPart;

            public AC_LibPart LibPart => mLibPart;

            public Response()
            {
                mLibPart = null;
            }
        }
    }
}
