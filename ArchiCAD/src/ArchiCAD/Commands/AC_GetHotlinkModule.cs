/*
 * Fetches a hotlink module for a location from the add-on after first checking that the connection
 * is alive. Execute runs an IsAlive command through the project command executor. It then sends a
 * Request holding Location under the literal command name GetHotlinkModule. Unlike the commands
 * that return null on failure, it either returns the module or throws.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Environment;
using ArchiCAD.Model.Elements;

namespace ArchiCAD.Commands {

    public sealed class AC_GetHotlinkModule : IAC_Command {

        public AC_GetHotlinkModule(string moduleLocation) {
            Location = moduleLocation;
        }

        public async Task<object> Execute() {
            // Every exception from the liveness check, including ActiveModalDialogException and
            // OngoingUserInputException, is rethrown as a plain Exception carrying only the
            // original message, so callers cannot catch those specific types from this method.
            try {
                await Environment.Environment.Project.CommandExecutor.Execute<bool>(new ArchiCAD.Commands.Http.IsAlive());
            } catch (ActiveModalDialogException e) {
                throw new Exception(e.Message);
            } catch (OngoingUserInputException e) {
                throw new Exception(e.Message);
            } catch (Exception e) {
                throw new Exception(e.Message);
            }

            Request ac_req = new Request(Location);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>("GetHotlinkModule", ac_req));

            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                await AC_ConnectionManager.Instance.SendAsync("GetHotlinkModule", jsonData));
            Response res = response is { Succeeded: true } ? response.Result : null;

            // A succeeded reply without a module throws with the add-on's Message; a null reply, a
            // failed one, or a succeeded one with no Result falls through and throws
            // Connection_Error.
            if (res is not null) {
                if (res.HotlinkModule is not null)
                    return res.HotlinkModule;
                throw new Exception(res.Message);
            }

            throw new Exception(Resources.Resources.Connection_Error);
        }

        public string Location { get; init; }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(string location) {
                Location = location;
            }

            [DataMember(Name = "Location")]
            public string Location { get; }

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
            }

            [DataMember(Name = "HotlinkModule")]
            public HotlinkModule HotlinkModule { get; init; }

            [DataMember(Name = "Message")]
            public string Message { get; set; }

        }

    }

}
