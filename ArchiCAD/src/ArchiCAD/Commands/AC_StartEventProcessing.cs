/*
 * Asks the add-on to start event processing, passing Grasshopper version, Rhino version, Rhino
 * user id, language and platform strings fixed at construction. Execute wraps them in a Request
 * under the StartEventProcessing command name. It sends the request with an extra true argument to
 * SendAsync that the other commands here do not pass. No reply is read and Execute always returns
 * null.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Events;

namespace ArchiCAD.Commands {

    public sealed class AC_StartEventProcessing : IAC_Command {

        private readonly string mGHVersion;
        private readonly string mRhinoVersion;
        private readonly string mRhinoUserId;
        private readonly string mLanguage;
        private readonly string mPlatform;

        /// <summary>
        /// All five values are stored as given, with no null or format checks, and are forwarded in
        /// the same order to Request.
        /// </summary>
        public AC_StartEventProcessing(string ghVersion, string rhinoVersion, string rhinoUserId, string language, string platform) {
            mGHVersion = ghVersion;
            mRhinoVersion = rhinoVersion;
            mRhinoUserId = rhinoUserId;
            mLanguage = language;
            mPlatform = platform;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mGHVersion, mRhinoVersion, mRhinoUserId, mLanguage, mPlatform);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_StartEventProcessing, ac_req));
            await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_StartEventProcessing, jsonData, true);
            return null;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(string ghVersion, string rhinoVersion, string rhinoUserId, string language, string platform) {
                mGHVersion = ghVersion;
                mRhinoVersion = rhinoVersion;
                mRhinoUserId = rhinoUserId;
                // Platform is assigned before language here, but each value lands in its own
                // field, so the assignment order has no effect on the sent data.
                mPlatform = platform;
                mLanguage = language;
            }

            /// <summary>
            /// Only this field's key differs from its name: mGHVersion is sent as
            /// GrasshopperVersion, while the other four keep their names without the m prefix.
            /// </summary>
            [DataMember(Name = "GrasshopperVersion")]
            private readonly string mGHVersion;
            
            [DataMember(Name = "RhinoVersion")]
            private readonly string mRhinoVersion;

            [DataMember(Name = "RhinoUserId")]
            private readonly string mRhinoUserId;

            [DataMember(Name = "Language")]
            private readonly string mLanguage;

            [DataMember(Name = "Platform")]
            private readonly string mPlatform;

            public string GHVersion => mGHVersion;
            
            public string RhinoVersion => mRhinoVersion;
            
            public string RhinoUserId => mRhinoUserId;

            public string Language => mLanguage;

            public string Platform => mPlatform;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
            }

        }

    }

}
