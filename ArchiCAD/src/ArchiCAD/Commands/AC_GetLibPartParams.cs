/*
 * Reads the parameters of one library part from the add-on. Execute identifies the part by its
 * TypeId, Index and OwnId and sends them in the GetLibPartParams command envelope. It returns the
 * Parameters list, or null when the reply is null or not marked succeeded. The library part is
 * captured at construction but its values are read only when Execute runs, so the values it holds
 * at that moment are the ones sent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_GetLibPartParams : IAC_Command {

        private readonly AC_LibPart mLibPart;

        public AC_GetLibPartParams(AC_LibPart libPart) {
            mLibPart = libPart;
        }

        public async Task<object> Execute() {
            // A null library part throws NullReferenceException here, before anything is sent.
            Request ac_req = new Request(mLibPart.TypeId, mLibPart.Index, mLibPart.OwnId);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetLibPartParams, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetLibPartParams, jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;
            return res?.Parameters;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            /// <summary>
            /// The parameter order is type, index, ownID, which differs from the field order below;
            /// the DataMember names, not the declaration order, set the keys each value is sent
            /// under.
            /// </summary>
            public Request(int type, int index, string ownID) {
                mType = type;
                mIndex = index;
                mOwnID = ownID;
            }

            [DataMember(Name = "Index")]
            private readonly int mIndex;

            [DataMember(Name = "OwnID")]
            private readonly string mOwnID;

            [DataMember(Name = "Type")]
            private readonly int mType;

            public int Index => mIndex;
            public string OwnID => mOwnID;
            public int Type => mType;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
                mParams = new List<AC_LibParam>();
            }

            [DataMember(Name = "Parameters")]
            private readonly List<AC_LibParam> mParams;

            public List<AC_LibParam> Parameters => mParams;

        }

    }

}
