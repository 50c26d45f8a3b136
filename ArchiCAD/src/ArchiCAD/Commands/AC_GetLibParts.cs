/*
 * Lists library parts of one type from the add-on. Execute sends the integer type in the
 * GetLibParts command envelope and returns the LibParts list, or null when the reply is null or
 * not marked succeeded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_GetLibParts : IAC_Command {

        private readonly int mType;

        public AC_GetLibParts(int type) {
            mType = type;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mType);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetLibParts, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetLibParts, jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;
            return res?.LibParts;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            [DataMember(Name = "Type")]
            private readonly int mType;

            public int Type => mType;

            public Request(int type) {
                mType = type;
            }

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            /// <summary>
            /// Starting with an empty list means a Response built by this constructor never has a
            /// null LibParts.
            /// </summary>
            public Response() {
                mLibParts = new List<AC_LibPart>();
            }

            /// <summary>
            /// Read from the reply key LibraryParts, which differs from the LibParts property name
            /// that callers use.
            /// </summary>
            [DataMember(Name = "LibraryParts")]
            private readonly List<AC_LibPart> mLibParts;

            public List<AC_LibPart> LibParts => mLibParts;

        }

    }

}
