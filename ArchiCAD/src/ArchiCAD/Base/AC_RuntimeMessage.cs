using System;
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    /// <summary>
    /// Runtime Messages are typed messages that can be shown
    /// to the user within a component's HUD.
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public sealed class AC_RuntimeMessage
    {
        /// <summary>
        /// Get the type of the runtime message.
        /// </summary>
        public AC_Elem_RuntimeMessage_Type Type => mType;

        /// <summary>
        /// Get the runtime message text.
        /// </summary>
        public string Message => mMessage;

        /// <summary>
        /// The message content.
        /// </summary>
        [JsonProperty(PropertyName = "Message")]
        private string mMessage;

        /// <summary>
        /// The type of message: error, warning or remark.
        /// </summary>
        [JsonProperty(PropertyName = "Type")]
        private AC_Elem_RuntimeMessage_Type mType;

        /// <summary>
        /// The data structure version.
        /// </summary>
        private readonly Version mVersion;

        /// <summary>
        /// The version of the <see cref="AC_RuntimeMessage"/> weill be used to change a structure.
        /// </summary>
        public Version Version => mVersion;

        /// <summary>
        /// Create an <see cref="AC_RuntimeMessage"/>.
        /// </summary>
        /// <param name="type">A type of message.</param>
        /// <param name="message">A text for the message.</param>
        public AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type type, string message)
        {
            // The type and text are fixed at construction; there are no setters.
            mType = type;
            mMessage = message;
            // mVersion has no JsonProperty, so it is never serialised. A deserialised message does
            // not take its version from the JSON.
            mVersion = new Version(1, 0, 0);
        }

        /// <summary>
        /// Create an error message.
        /// </summary>
        /// <param name="message">A text describing the error.</param>
        public static AC_RuntimeMessage Error(string message) => new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Error, message);

        /// <summary>
        /// Create a message with a remark.
        /// </summary>
        /// <param name="message">The remark.</param>
        public static AC_RuntimeMessage Remark(string message) =>new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Remark, message);

        /// <summary>
        /// Create a message with warning.
        /// </summary>
        /// <param name="message">The warning text.</param>
        public static AC_RuntimeMessage Warning(string message) => new AC_RuntimeMessage(AC_Elem_RuntimeMessage_Type.Warning, message);
    }
}
