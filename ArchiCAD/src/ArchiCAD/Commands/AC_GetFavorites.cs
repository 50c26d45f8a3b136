/*
 * Requests favorites from the add-on with an empty request body and returns the Favorites
 * sequence, or null when the reply is null or not marked succeeded.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ArchiCAD.Model.Common;
using Newtonsoft.Json;

namespace ArchiCAD.Commands {

    public sealed class AC_GetFavorites : IAC_Command {

        public async Task<object> Execute() {
            Request ac_req = new Request();
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetFavorites, ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetFavorites, jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;
            return res?.Favorites;
        }

        [JsonObject(MemberSerialization.OptIn)]
        private sealed class Request {
        }

        [JsonObject(MemberSerialization.OptIn)]
        private sealed class Response {

            public Response() {
            }

            [JsonProperty(PropertyName = "Favorites")]
            public IEnumerable<Favorite> Favorites { get; private set; } = new List<Favorite>();

        }

    }

}
