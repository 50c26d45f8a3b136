/*
 * Retrieves property definitions by sending the properties command with an empty payload. It
 * returns the reply's List<AC_Property_AC21> typed as object, or null when the reply does not
 * deserialize.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetProperties : IAC_Command
    {
        public async Task<object>
        Execute()
        {
            // ConfigureAwait(false) continues off the caller's context, and nothing after this
            // line needs a particular thread.
            string
            lJSON_Res = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetProperties, string.Empty).ConfigureAwait(false);
            var
            lResponse = AC_Utility.Object.Deserialize_Remoting<Response>(lJSON_Res);

            return lResponse?.Properties;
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
                mProperties = new List<AC_Property_AC21>();
            }
            /// <summary>
            /// Bound to the Properties key of the reply.
            /// </summary>
            [DataMember(Name = "Properties")]
            private readonly List<AC_Property_AC21> mProperties;
            #endregion

            #region PublicMethods
            public List<AC_Property_AC21> Properties => mProperties;
            #endregion
        }
    }
}
