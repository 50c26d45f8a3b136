/*
 * Asks the add-on for 3D preview models of the elements with the given Guids. Execute wraps a
 * Request in an add-on command envelope and serializes it. It sends it under the
 * GetElementsPreview command name and deserializes the reply into the matching Response envelope.
 * It returns the Previews list when the reply is marked succeeded, and null when the reply is null
 * or not succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ArchiCAD.Model.Geometry;
using Newtonsoft.Json;

namespace ArchiCAD.Commands {

    public sealed class AC_Command_GetElementsPreview : IAC_Command {

        public AC_Command_GetElementsPreview(IEnumerable<Guid> guids) {
            Guids = guids;
        }

        public async Task<object> Execute() {
            // Guids is set through the init accessor, while the Request constructor reads the
            // DetailedPreview setting at this moment, so each Execute sends whatever the setting
            // is when it runs.
            Request ac_req = new Request { Guids = Guids };
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetElementsPreview, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetElementsPreview, jsonData));
            Response previewResponse = response is { Succeeded: true } ? response.Result : null;
            return previewResponse?.Previews;
        }

        private IEnumerable<Guid> Guids { get; }


        [JsonObject(MemberSerialization.OptIn)]
        private sealed class Request {

            public Request() {
                DetailedPreview = AC_SettingsManager.Instance.DetailedPreview;
            }

            [JsonProperty(PropertyName = "Guids")]
            public IEnumerable<Guid> Guids { get; init; }

            [JsonProperty(PropertyName = "DetailedPreview")]
            public bool DetailedPreview { get; }

        }

        [JsonObject(MemberSerialization.OptIn)]
        private sealed class Response {

            public Response() {
            }

            [JsonProperty(PropertyName = "Previews")]
            public List<Model3D> Previews { get; private set; } = new List<Model3D>();

        }

    }

}
