/*
 * Fetches elements from the add-on for an element type, a Guid and an IsSingle flag, and returns
 * them as IAC_Elem objects. Execute builds a Request from the three values fixed at construction
 * and sends it in the GetElements command envelope. A WindowSwitcher stays alive until the reply
 * has been deserialized. A succeeded reply yields its Elements list; a null reply or one not
 * marked succeeded yields null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_GetElements : IAC_Command {

        private readonly Guid mGuid;
        private readonly bool mIsSingle;
        private readonly AC_Elem_Type mType;

        public AC_GetElements(AC_Elem_Type type, Guid guid, bool isSingle) {
            mType = type;
            mGuid = guid;
            mIsSingle = isSingle;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mType, mGuid, mIsSingle);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_GetElements, ac_req));

            // The awaited send and the deserialization sit inside the using block, so the switcher
            // is disposed after the result is taken or when either step throws.
            using (WindowSwitcher switcher = new WindowSwitcher()) {
                AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(
                    await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetElements, jsonData));
                Response res = response is { Succeeded: true } ? response.Result : null;
                return res?.Elements;
            }
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(AC_Elem_Type type, Guid guid, bool isSingle) {
                mType = type;
                mGuid = guid;
                mIsSingle = isSingle;
                // GeneratePreview is copied from the DetailedPreview setting when the request is
                // built, so it follows the setting in force at each Execute.
                mGeneratePreview = AC_SettingsManager.Instance.DetailedPreview;
            }

            [DataMember(Name = "GeneratePreview")]
            private readonly bool mGeneratePreview;

            [DataMember(Name = "Guid")]
            private readonly Guid mGuid;

            [DataMember(Name = "IsSingle")]
            private readonly bool mIsSingle;

            [DataMember(Name = "Type")]
            private readonly AC_Elem_Type mType;

            public bool GeneratePreview => mGeneratePreview;
            public Guid Guid => mGuid;
            public bool IsSingle => mIsSingle;
            public AC_Elem_Type Type => mType;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;

            /// <summary>
            /// The constructor fills mElements with an empty list, so a Response created through it
            /// never exposes a null Elements.
            /// </summary>
            public Response() {
                mElements = new List<IAC_Elem>();
            }

            public List<IAC_Elem> Elements => mElements;

        }

    }

}
