/*
 * Asks the add-on to delete elements identified by their Guids. Execute turns the stored elements
 * into a sequence of Guids inside a private Request, serializes it under the delete-elements
 * command, sends it through the shared connection manager and returns null without reading the
 * reply.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization;

using ArchiCAD.Base;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_DeleteElements : IAC_Command
    {
        #region Fields
        private readonly List<IAC_Elem> mElements;
        #endregion Fields
        
        #region Constructors
        public AC_DeleteElements(List<IAC_Elem> elements)
        {
            mElements = elements;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mElements);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_DeleteElements, request));

            await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_DeleteElements, requestStr, false);

            // The value is null in every case, so success cannot be told from the return value.
            return null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            [DataMember(Name = "Guids")]
            private readonly IEnumerable<Guid> mGuids;
            public IEnumerable<Guid> Guids { get { return mGuids; } }
            #endregion Fields & Properties

            #region Constructors
            public Request(IEnumerable<IAC_Elem> elements)
            {
                // Select is lazy: the Guids are read from the elements when the request is
                // serialized, which happens right after construction in Execute. A null list
                // throws here, before anything is sent.
                mGuids = elements.Select(e => e.Guid);
            }
            #endregion Constructors
        }
        
        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
            // Dummy class
        }
        #endregion Private Member Classes
    }
}
