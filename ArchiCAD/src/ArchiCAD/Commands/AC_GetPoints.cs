/*
 * Fetches points from the add-on for a Guid and an IsSingle flag and returns them as a list of
 * AC_Point. Execute sends both values in the GetPoints command envelope and holds a WindowSwitcher
 * open across the awaited send and the deserialization. It returns null when the reply is null or
 * not marked succeeded.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_GetPoints : IAC_Command {

        private readonly bool mIsSingle;
        private readonly Guid mGuid;

        /// <summary>
        /// The argument order is isSingle then guid, the reverse of the guid, isSingle order taken
        /// by AC_GetElements.
        /// </summary>
        public AC_GetPoints(bool isSingle, Guid guid) {
            mIsSingle = isSingle;
            mGuid = guid;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mIsSingle, mGuid);
            var jsonData = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetPoints, ac_req));

            // The using block disposes the switcher both on the return and on any exception thrown
            // by the send or the deserialization.
            using (WindowSwitcher switcher = new WindowSwitcher()) {
                AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                    await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetPoints, jsonData));
                Response res = response is { Succeeded: true } ? response.Result : null;
                return res?.Points;
            }
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            /// <summary>
            /// Has no getters; the two fields exist only to be serialized under the names IsSingle
            /// and Guid.
            /// </summary>
            public Request(bool isSingle, Guid guid) {
                mIsSingle = isSingle;
                mGuid = guid;
            }

            [DataMember(Name = "IsSingle")]
            private readonly bool mIsSingle;

            [DataMember(Name = "Guid")]
            private readonly Guid mGuid;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
                mPoints = new List<AC_Point>();
            }

            [DataMember(Name = "Points")]
            private readonly List<AC_Point> mPoints;

            public List<AC_Point> Points => mPoints;

        }

    }

}
