/*
 * Fetches every attribute of one kind over the connection. The caller supplies a class that
 * implements IAC_Attr. Execute creates an instance only to read its Type value, sends that value
 * in a Request, and unwraps the attribute list from the Response.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using ArchiCAD.Base;
using ArchiCAD.Resources;

namespace ArchiCAD.Commands
{
    public sealed class AC_GetAttributes : IAC_Command
    {
        #region Constructor
        /// <summary>
        /// type must be a concrete IAC_Attr class with a public parameterless constructor. This is
        /// not checked until Execute runs.
        /// </summary>
        public AC_GetAttributes(Type type)
        {
            mType = type;
        }
        #endregion

        #region IAC_Command
        [Serializable]
        [DataContract]
        private sealed class Request
        {
            #region Constructor
            public Request(AC_Attr_Type type)
            {
                mType = type;
            }
            /// <summary>
            /// Serialized under the key Type, and it is the only value the request carries.
            /// </summary>
            [DataMember(Name = "Type")]
            private readonly AC_Attr_Type mType;
            #endregion

            #region PublicMethods
            public AC_Attr_Type Type => mType;
            #endregion
        }

        [Serializable]
        [DataContract]
        private sealed class Response
        {
            #region Constructor
            public Response()
            {
                mAttributes = new List<IAC_Attr>();
            }
            [DataMember(Name = "Attributes")]
            private readonly List<IAC_Attr> mAttributes;
            #endregion

            #region PublicMethods
            public List<IAC_Attr> Attributes => mAttributes;
            #endregion
        }

        public async Task<object>
        Execute()
        {
            // Activator throws MissingMethodException when there is no parameterless constructor.
            // The cast throws InvalidCastException when the class does not implement IAC_Attr.
            var
            lAttribute = (IAC_Attr)Activator.CreateInstance(mType);
            var
            lRequest = new Request(lAttribute.Type);
            string
            lJSON_Req = AC_Utility.Object.Serialize_Remoting(lRequest);
            // ConfigureAwait(false) means the result may arrive on a thread-pool thread, so
            // callers that touch the UI must marshal back themselves.
            string
            lJSON_Res = await AC_ConnectionManager.Instance.SendAsync(Resources.Resources.AC_JSON_Cmd_GetAttributes, lJSON_Req).ConfigureAwait(false);
            var
            lResponse = AC_Utility.Object.Deserialize_Remoting<Response>(lJSON_Res);

            // Returns the List<IAC_Attr> typed as object, or null when the reply does not
            // deserialize.
            return lResponse?.Attributes;
        }
        #endregion

        #region MemberVariables
        private readonly Type mType;
        #endregion
    }
}
