/*
 * Asks the add-on to delete element references for a list of elements and reports nothing back.
 * Execute wraps the whole element objects in a private Request, sends them under the
 * delete-element-refs command through the shared connection manager, awaits the send and then
 * returns null whatever the reply says.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization;

using ArchiCAD.Base;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_DeleteElementRefs : IAC_Command
    {
        #region Fields
        private readonly List<IAC_Elem> mElements;
        #endregion Fields
        
        #region Constructors
        public AC_DeleteElementRefs(List<IAC_Elem> elements)
        {
            mElements = elements;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mElements);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_DeleteElementRefs, request));

            // The reply string is discarded, so only a failure of the send itself, if it throws,
            // reaches the caller.
            await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_DeleteElementRefs, requestStr, false);

            return null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            /// <summary>
            /// Whole elements are serialized here, unlike the delete-elements command, which sends
            /// only their Guids.
            /// </summary>
            [DataMember(Name = "Elements")]
            private readonly List<IAC_Elem> mElements;
            public List<IAC_Elem> Elements { get { return mElements; } }
            #endregion Fields & Properties

            #region Constructors
            public Request(List<IAC_Elem> elements)
            {
                mElements = elements;
            }
            #endregion Constructors
        }
        
        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
        }
        #endregion Private Member Classes
    }
}
