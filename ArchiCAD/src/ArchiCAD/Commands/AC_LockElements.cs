/*
 * Locks or unlocks the given elements in the add-on. Execute sends their Guids and the lock flag
 * in the LockElements command envelope, does not read the reply and always returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;

namespace ArchiCAD.Commands {

    public sealed class AC_LockElements : IAC_Command {

        private readonly IEnumerable<IAC_Elem> mElements;
        private readonly bool mLock;

        public AC_LockElements(IEnumerable<IAC_Elem> elements, bool lockFlag) {
            mElements = elements;
            mLock = lockFlag;
        }

        public async Task<object> Execute() {
            Request ac_req = new Request(mElements, mLock);
            var jsonData = AC_Utility.Object.Serialize_Remoting(
                new AC_AddonCommandRequest<Request>(Resources.Resources.AC_JSON_Cmd_LockElements, ac_req));
            // Only completion of the send is awaited; the reply body is not deserialized, though
            // exceptions from the send itself still reach the caller.
            await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_LockElements, jsonData);
            return null;
        }

        [Serializable]
        [DataContract]
        private sealed class Request {

            public Request(IEnumerable<IAC_Elem> elements, bool lockFlag) {
                // Select is deferred, so element Guids are read when the sequence is enumerated
                // during serialization, not here; a null element throws at that point, and changes
                // to the source before then are reflected.
                mGuids = elements.Select(element => element.Guid);
                mLock = lockFlag;
            }

            [DataMember(Name = "Guids")]
            private readonly IEnumerable<Guid> mGuids;

            [DataMember(Name = "Lock")]
            private readonly bool mLock;

            public IEnumerable<Guid> Guids => mGuids;

            public bool Lock => mLock;

        }

        [Serializable]
        [DataContract]
        private sealed class Response {

            public Response() {
            }

        }

    }

}
