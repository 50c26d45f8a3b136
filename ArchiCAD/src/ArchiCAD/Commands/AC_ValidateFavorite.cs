/*
 * Asks the add-on whether a Favorite is valid and returns its answer. Execute packs the Favorite
 * into a Request and sends it under the ValidateFavorite command name. It then reads back a
 * Response whose IsValid flag becomes the result.
 */
using ArchiCAD.Model.Common;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace ArchiCAD.Commands
{
    public sealed class AC_ValidateFavorite : IAC_Command
    {
        readonly Favorite mFavorite;

        public AC_ValidateFavorite(Favorite storyItem)
        {
            mFavorite = storyItem;
        }

        public async Task<dynamic> Execute()
        {
            Request request = new Request(mFavorite);

            System.String request_jssc = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_ValidateFavorite, request));

            var response_jssc = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_ValidateFavorite, request_jssc);

            var response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(response_jssc);

            // A missing reply or a failed command gives null here, so the returned value is a
            // nullable bool. It is true, false, or null when no answer was obtained, and callers
            // must handle all three cases.
            var result = response != null && response.Succeeded
                ? response.Result
                : null;

            return result?.IsValid;
        }

        [System.Serializable, DataContract]
        sealed class Request
        {
            [DataMember(Name = "Favorite")]
            readonly private Favorite mFavorite;

            public Favorite Favorite => mFavorite;

            public Request(Favorite favorite)
            {
                mFavorite = favorite;
            }
        }

        [System.Serializable, DataContract]
        sealed class Response
        {
            [DataMember(Name = "IsValid")]
            private readonly bool mIsValid;

            public bool IsValid => mIsValid;

            public Response()
            {
                mIsValid = false;
            }
        }
    }
}
