/*
 * Sends a list of points to the add-on over the shared connection and returns the points carried
 * back in the reply. Execute wraps the stored list in a Request and serializes it inside an add-on
 * command envelope named by the UpdatePoints resource string. It sends the envelope under that
 * same name and deserializes the reply into a Response envelope. Request and Response are private
 * data contracts, and each has a single member named Points.
 */
using ArchiCAD.Base;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace ArchiCAD.Commands
{
    public sealed class AC_UpdatePoints : IAC_Command
    {
        readonly System.Collections.Generic.List<AC_Point> mPoints;

        public AC_UpdatePoints(System.Collections.Generic.List<AC_Point> points)
        {
            mPoints = points;
        }

        public async Task<dynamic> Execute()
        {
            System.String request_jssc = AC_Utility.Object.Serialize_Remoting
            (new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_UpdatePoints,
                                                  new Request(mPoints)));
            var response_jssc = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_UpdatePoints, request_jssc);
            var response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(response_jssc);
            // A null envelope or one with Succeeded false gives a null result, so Execute returns
            // null and no points.
            var result = response != null && response.Succeeded
                             ? response.Result
                             : null;
            return result?.Points;
        }

        [System.Serializable, DataContract]
        sealed class Request
        {
            [DataMember(Name = "Points")]
            readonly private System.Collections.Generic.List<AC_Point> mPoints;

            public System.Collections.Generic.List<AC_Point> Points => mPoints;

            public Request(System.Collections.Generic.List<AC_Point> points)
            {
                mPoints = points;
            }
        }

        [System.Serializable, DataContract]
        sealed class Response
        {
            [DataMember(Name = "Points")]
            readonly private System.Collections.Generic.List<AC_Point> mPoints;

            public System.Collections.Generic.List<AC_Point> Points => mPoints;

            public Response()
            {
                mPoints = new System.Collections.Generic.List<AC_Point>();
            }
        }
    }
}
