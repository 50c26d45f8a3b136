/*
 * Sends the Guids of the given elements to the add-on under the UpdateElements command, together
 * with the current DetailedPreview setting. It returns the element list from the reply, or null
 * when the reply is null or not marked succeeded. Its Request and Response have the same shape as
 * those of AC_RefreshElements; only the command name differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_UpdateElements : IAC_Command {

        private readonly IEnumerable<IAC_Elem> mElements;

        public AC_UpdateElements(IEnumerable<IAC_Elem> elements) {
            mElements = elements;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mElements);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_UpdateElements, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_UpdateElements, jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;
            return res?.Elements;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(IEnumerable<IAC_Elem> elements) {
                // The Guid projection is deferred, so a null element or a change to the source
                // sequence shows up only when serialization enumerates it.
                mGuids = elements.Select(e => e.Guid);
                mDetailedPreview = AC_SettingsManager.Instance.DetailedPreview;
            }

            [DataMember(Name = "DetailedPreview")]
            private readonly bool mDetailedPreview;

            [DataMember(Name = "Guids")]
            private readonly IEnumerable<Guid> mGuids;

            public bool DetailedPreview => mDetailedPreview;

            public IEnumerable<Guid> Guids => mGuids;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            /// <summary>
            /// Starts empty so Elements is not null on a Response built by this constructor.
            /// </summary>
            public Response() {
                mElements = new List<IAC_Elem>();
            }

            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;

            public List<IAC_Elem> Elements => mElements;

        }

    }

}
