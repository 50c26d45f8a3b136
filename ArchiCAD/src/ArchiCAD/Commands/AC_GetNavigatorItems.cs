/*
 * Retrieves the full navigator item list. It sends the navigator-items command with an empty
 * payload, deserializes the reply and returns its NavigatorItems list typed as object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetNavigatorItems : IAC_Command
    {
        #region IAC_Command
        [Serializable]
        [DataContract]
        private sealed class Request
        {
        }

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            public Response()
            {
                // Starts non-null, so a Response built through this constructor never exposes a
                // null list.
                mNavigatorItems = new List<AC_NavigatorItem>();
            }
            [DataMember(Name = "NavigatorItems")]
            private readonly List<AC_NavigatorItem> mNavigatorItems;
            public List<AC_NavigatorItem> NavigatorItems => mNavigatorItems;
        }

        public async Task<object>
        Execute()
        {
            string
            lJSON_Res = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetNavigatorItems, string.Empty).ConfigureAwait(false);
            var
            lResponse = AC_Utility.Object.Deserialize_Remoting<Response>(lJSON_Res);

            // Null when the reply cannot be deserialized. Otherwise the caller casts the result to
            // List<AC_NavigatorItem>.
            return lResponse?.NavigatorItems;
        }
        #endregion
    }
}
