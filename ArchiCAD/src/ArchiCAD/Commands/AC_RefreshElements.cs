/*
 * Sends the Guids of the given elements to the add-on under the RefreshElements command and
 * returns the element list it replies with. The current DetailedPreview setting goes along with
 * the Guids. The result is null when the reply is null or not marked succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_RefreshElements : IAC_Command {

        private readonly List<IAC_Elem> mElements;

        public AC_RefreshElements(List<IAC_Elem> elements) {
            mElements = elements;
        }

        public async Task<object> Execute() {
            // mElements is the caller's list, held by reference, so changes made to it before
            // serialization enumerates the Guids are reflected in what is sent.
            Request ac_req = new Request(mElements);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_RefreshElements, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_RefreshElements, jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;
            return res?.Elements;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(IEnumerable<IAC_Elem> elements) {
                mGuids = elements.Select(e => e.Guid);
                // DetailedPreview is read per request, so changing the setting affects the next
                // Execute without rebuilding the command.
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

            public Response() {
                // Starting with an empty list keeps Elements non-null for a Response built by this
                // constructor.
                mElements = new List<IAC_Elem>();
            }

            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;

            public List<IAC_Elem> Elements => mElements;

        }

    }

}
