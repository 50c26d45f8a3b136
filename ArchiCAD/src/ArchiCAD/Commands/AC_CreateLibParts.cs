/*
 * Asks the add-on to create library parts from a set of builders tied to a Guid and returns the
 * library parts it reports. Execute wraps a private Request, carrying the builders, the Guid and
 * the current scale factor, in the create-lib-part command, sends it through the shared connection
 * manager and reads the reply into the generic response envelope. Null is returned when the reply
 * is missing, unreadable or unsuccessful; otherwise the List<AC_LibPart> is returned as object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;

using ArchiCAD.Base;
using AC_Resources = ArchiCAD.Resources.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_CreateLibParts : IAC_Command
    {
        #region Fields
        /// <summary>
        /// Stored as given, so a lazy sequence is enumerated only when the request is serialized,
        /// and again on each Execute.
        /// </summary>
        private readonly IEnumerable<AC_LibPart.Builder> mLibPartBuilders;
        private readonly Guid mGuid;
        #endregion Fields

        #region Constructors
        public AC_CreateLibParts(IEnumerable<AC_LibPart.Builder> builders, Guid guid)
        {
            mLibPartBuilders = builders;
            mGuid = guid;
        }
        #endregion Constructors

        #region IAC_Command Members
        public async Task<object> Execute()
        {
            Request request = new Request(mLibPartBuilders, mGuid);
            string requestStr = AC_Utility.Object.Serialize_Remoting(new AC_AddonCommandRequest<Request>(AC_Resources.AC_JSON_Cmd_CreateLibPart, request));

            string output = await AC_ConnectionManager.Instance.SendAsync(AC_Resources.AC_JSON_Cmd_CreateLibPart, requestStr, false);
            AC_AddonCommandResponse<Response> response = AC_Utility.Object.Deserialize_Remoting<AC_AddonCommandResponse<Response>>(output);
            Response result = response != null && response.Succeeded ? response.Result : null;

            return result != null ? result.LibParts : null;
        }
        #endregion IAC_Command Members

        #region Private Member Classes
        [System.Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Fields & Properties
            [DataMember(Name = "Builders")]
            private readonly IEnumerable<AC_LibPart.Builder> mLibPartBuilders;
            public IEnumerable<AC_LibPart.Builder> Builders { get { return mLibPartBuilders; } }
            
            [DataMember(Name = "Guid")]
            private readonly Guid mGuid;
            public Guid Guid { get { return mGuid; } }
            
            [DataMember(Name = "ScaleFactor")]
            private readonly double mScaleFactor;
            public double ScaleFactor { get { return mScaleFactor; } }
            #endregion Fields & Properties
            
            #region Constructors
            public Request(IEnumerable<AC_LibPart.Builder> builders, Guid guid)
            {
                mGuid = guid;
                mLibPartBuilders = builders;
                // Taken from AC_Utility at the moment Execute builds the request, so each call
                // sends the scale factor current at that time.
                mScaleFactor = AC_Utility.ScaleFactor;
            }
            #endregion Constructors
        }
        
        [System.Serializable]
        [DataContract]
        private sealed class Response
        {
            #region Fields & Properties
            /// <summary>
            /// The reply member is named "LibraryParts" while the request uses "Builders"; each
            /// name has to match the key the add-on reads or writes.
            /// </summary>
            [DataMember(Name = "LibraryParts")]
            private readonly List<AC_LibPart> mLibParts;
            public List<AC_LibPart> LibParts { get { return mLibParts; } }
            #endregion Fields & Properties

            #region Constructors
            public Response()
            {
                mLibParts = new List<AC_LibPart>();
            }
            #endregion Constructors
        }
        #endregion Private Member Classes
    }
}
