/*
 * Requests all element classification systems over the connection with an empty payload. It
 * returns the deserialized list typed as object, which the caller casts to
 * List<AC_ElemClassificationSystem>.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetElementClassifications : IAC_Command
    {
        public async Task<object>
        Execute()
        {
            // No request body is serialized, so the command name alone selects the data.
            // ConfigureAwait(false) lets the rest of the method run on any thread.
            string
            lJSON_Res = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetElementClassifications, string.Empty).ConfigureAwait(false);
            var
            lResponse = AC_Utility.Object.Deserialize_Remoting<Response>(lJSON_Res);

            // Null when the reply does not deserialize into a Response.
            return lResponse?.ElementClassifications;
        }

        [Serializable]
        [DataContract]
        private sealed class Request
        {
        }

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            #region Constructor
            public Response()
            {
                mElementClassifications = new List<AC_ElemClassificationSystem>();
            }
            /// <summary>
            /// Bound to the ElementClassifications key of the reply.
            /// </summary>
            [DataMember(Name = "ElementClassifications")]
            private readonly List<AC_ElemClassificationSystem> mElementClassifications;
            #endregion

            #region PublicMethods
            public List<AC_ElemClassificationSystem> ElementClassifications => mElementClassifications;
            #endregion
        }
    }
}
