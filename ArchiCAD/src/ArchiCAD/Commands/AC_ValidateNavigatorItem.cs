/*
 * Sends one navigator item to the host to be validated and returns the navigator item from the
 * reply. Execute wraps the stored item in a Request, serializes it, sends it under the
 * ValidateNavigatorItem command string and deserializes the answer. The result is null when
 * deserialization yields no Response or the reply has no NavigatorItem member.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_ValidateNavigatorItem : IAC_Command
    {
        private readonly AC_NavigatorItem mNavigatorItem;

        public AC_ValidateNavigatorItem(AC_NavigatorItem navigatorItem)
        {
            mNavigatorItem = navigatorItem;
        }

        public async Task<object> Execute()
        {
            // Create_Request
            Request request = new Request(mNavigatorItem);

            string requestJson = AC_Utility.Object.Serialize_Remoting(request);

            // Send_Request
            string rawResponse = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_ValidateNavigatorItem, requestJson);

            // Get_Response
            Response response = AC_Utility.Object.Deserialize_Remoting<Response>(rawResponse);

            return response?.NavigatorItem;
        }

        #region Request

        [Serializable]
        [DataContract]
        private sealed class Request
        {
            [DataMember(Name = "NavigatorItem")]
            private readonly AC_NavigatorItem mNavigatorItem;

            public AC_NavigatorItem NavigatorItem => mNavigatorItem;

            public Request(AC_NavigatorItem navigatorItem)
            {
                mNavigatorItem = navigatorItem;
            }
        }
        #endregion Request

        #region Response

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            [DataMember(Name = "NavigatorItem")]
            private readonly AC_NavigatorItem mNavigatorItem;

            public AC_NavigatorItem NavigatorItem => mNavigatorItem;

            public Response()
            {
                // Starts null, so a reply lacking a NavigatorItem member makes Execute return null
                // when the deserializer runs this constructor.
                mNavigatorItem = null;
            }
        }
        #endregion Response
    }
}
