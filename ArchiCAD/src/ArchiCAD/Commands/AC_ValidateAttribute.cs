/*
 * Sends one attribute to the host to be validated and returns the attribute the host sends back.
 * Execute builds a Request from the stored attribute, serializes it, sends it under the
 * ValidateAttribute command string and deserializes the reply in that order. The result is null
 * when deserialization yields no Response or the reply holds no Attribute member.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_ValidateAttribute : IAC_Command
    {
        private readonly IAC_Attr mAttribute;

        public AC_ValidateAttribute(IAC_Attr attribute)
        {
            mAttribute = attribute;
        }

        public async Task<object> Execute()
        {
            // Create_Request
            Request request = new Request(mAttribute);

            string requestJson = AC_Utility.Object.Serialize_Remoting(request);

            // Send_Request
            string rawResponse = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_ValidateAttribute, requestJson);

            // Get_Response
            Response response = AC_Utility.Object.Deserialize_Remoting<Response>(rawResponse);

            return response?.Attribute;
        }

        #region Request

        [Serializable]
        [DataContract]
        private sealed class Request
        {
            [DataMember(Name = "Attribute")]
            private readonly IAC_Attr mAttribute;
            /// <summary>
            /// Sends the attribute's kind as its own "Type" member next to "Attribute", copied once
            /// when the request is built.
            /// </summary>
            [DataMember(Name = "Type")]
            private readonly AC_Attr_Type mType; // needed for serialization

            public Request(IAC_Attr attribute)
            {
                mAttribute = attribute;
                mType = attribute.Type;
            }

            public IAC_Attr Attribute => mAttribute;

            public AC_Attr_Type Type => mType;
        }
        #endregion Request


        #region Response

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            [DataMember(Name = "Attribute")]
            private readonly IAC_Attr mAttribute;

            public IAC_Attr Attribute => mAttribute;

            public Response()
            {
                // Starts null, so a reply without an Attribute member makes Execute return null
                // when the deserializer runs this constructor.
                mAttribute = null;
            }
        }
        #endregion Response
    }
}
