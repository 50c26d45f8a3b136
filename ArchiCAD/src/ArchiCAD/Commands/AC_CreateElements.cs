/*
 * Sends a list of elements to the add-on to be created and returns the list of elements the add-on
 * sends back. Execute builds a private Request, wraps it with the create-elements command name,
 * serializes it, sends it through the shared connection manager and deserializes the reply into
 * the generic response envelope with a private Response payload. The result is null whenever the
 * reply is missing, cannot be read into the envelope or reports failure.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using ArchiCAD.Base;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_CreateElements : IAC_Command
    {
        #region Fields
        /// <summary>
        /// Held as passed in; the same list object is placed in the request when Execute runs.
        /// </summary>
        private readonly List<IAC_Elem> mElements;
        #endregion Fields
        
        #region Constructors
        public AC_CreateElements(List<IAC_Elem> elements)
        {
            mElements = elements;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mElements);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_CreateElements, request));

            string output = await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_CreateElements, requestStr, false);
            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(output);
            // A failed reply and an unreadable one are treated alike, since both lead to null.
            Response result = response != null && response.Succeeded ? response.Result : null;

            // The list is returned as object, so callers cast it back to List<IAC_Elem>.
            return result != null ? result.Elements : null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            [DataMember(Name = "DetailedPreview")]
            private readonly bool mDetailedPreview;
            public bool DetailedPreview { get { return mDetailedPreview; } }

            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;
            public List<IAC_Elem> Elements { get { return mElements; } }
            
            [DataMember(Name = "OwnerDocument")]
            private readonly AC_Document mOwnerDocument;
            public AC_Document OwnerDocument { get { return mOwnerDocument; } }
            #endregion Fields & Properties

            #region Constructors
            public Request(List<IAC_Elem> elements)
            {
                mElements = elements;

                // Read when Execute builds the request, not when the command is constructed, so a
                // setting change in between is picked up.
                mDetailedPreview = AC_SettingsManager.Instance.DetailedPreview;
                mOwnerDocument = new AC_Document();
            }
            #endregion Constructors
        }

        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
            #region Fields & Properties
            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;
            public List<IAC_Elem> Elements { get { return mElements; } }
            #endregion Fields & Properties

            #region Constructors
            public Response()
            {
                mElements = new List<IAC_Elem>();
            }
            #endregion Constructors
        }
        #endregion Private Member Classes
    }
}
