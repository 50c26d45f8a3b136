/*
 * Sends one story item to the host to be validated and returns the story item from the reply.
 * Execute wraps the stored item in a Request, serializes it, sends it under the ValidateStoryItem
 * command string and deserializes the answer. The result is null if deserialization yields no
 * Response or the reply has no StoryItem member.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_ValidateStoryItem : IAC_Command
    {
        private readonly AC_StoryItem mStoryItem;

        public AC_ValidateStoryItem(AC_StoryItem storyItem)
        {
            mStoryItem = storyItem;
        }

        public async Task<object> Execute()
        {
            // Create_Request
            Request request = new Request(mStoryItem);

            string requestJson = AC_Utility.Object.Serialize_Remoting(request);

            // Send_Request
            string rawResponse = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_ValidateStoryItem, requestJson);

            // Get_Response
            Response response = AC_Utility.Object.Deserialize_Remoting<Response>(rawResponse);

            return response?.StoryItem;
        }

        #region Request

        [Serializable]
        [DataContract]
        private sealed class Request
        {
            [DataMember(Name = "StoryItem")]
            private readonly AC_StoryItem mStoryItem;

            public AC_StoryItem StoryItem => mStoryItem;

            public Request(AC_StoryItem storyItem)
            {
                mStoryItem = storyItem;
            }
        }
        #endregion Request


        #region Response

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            [DataMember(Name = "StoryItem")]
            private readonly AC_StoryItem mStoryItem;

            public AC_StoryItem StoryItem => mStoryItem;

            public Response()
            {
                // Starts null, so a missing StoryItem member makes Execute return null when the
                // deserializer runs this constructor.
                mStoryItem = null;
            }
        }
        #endregion Response
    }
}
