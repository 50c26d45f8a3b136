/*
 * Selects the given elements in the add-on by sending their Guids in the SelectElements command
 * envelope; the reply is not read and Execute always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_SelectElements : IAC_Command {

        private readonly List<IAC_Elem> mElements;

        public AC_SelectElements(List<IAC_Elem> elements) {
            mElements = elements;
        }

        public async Task<object> Execute() {
            // ToList copies the Guids at this point, so later changes to mElements do not affect
            // this request; a null list or a null element throws before anything is sent.
            Request ac_req = new Request(mElements.Select(elem => elem.Guid).ToList());
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_SelectElements, ac_req));
            await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_SelectElements, jsonData);
            return null;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(List<Guid> elements) {
                mElementGuids = elements;
            }

            [DataMember(Name = "Guids")]
            private readonly List<Guid> mElementGuids;

            public List<Guid> ElementGuids => mElementGuids;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
            }

        }

    }

}
