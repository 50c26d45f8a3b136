/*
 * Asks the connected host for its story items, sending an empty request body, and returns the list
 * from the reply, or null if deserialization yields no Response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetStoryItems : IAC_Command
    {
        public async Task<object> Execute()
        {
            // Send_Request
            string rawResponse = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetStoryItems, string.Empty);

            // Get_Response
            Response response = AC_Utility.Object.Deserialize_Remoting<Response>(rawResponse);

            // The list comes back typed as object because Execute returns Task<object>, so callers
            // must cast it to List<AC_StoryItem>.
            return response?.StoryItems;
        }

        #region Request

        [Serializable]
        [DataContract]
        private sealed class Request
        {
        }
        #endregion Request

        #region Response

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            [DataMember(Name = "StoryItems")]
            private readonly List<AC_StoryItem> mStoryItems;

            public List<AC_StoryItem> StoryItems => mStoryItems;

            public Response()
            {
                // Starting empty means a deserializer that runs this constructor and finds no
                // StoryItems member leaves an empty list, not null.
                mStoryItems = new List<AC_StoryItem>();
            }
        }
        #endregion Response
    }
}
