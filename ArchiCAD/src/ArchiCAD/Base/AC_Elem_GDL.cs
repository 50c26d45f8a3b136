/*
 * Adds a library part reference to the base element for GDL-driven elements and writes its own
 * version entry after the general element entries. Its constructors only forward to AC_Elem, so
 * copying or deserializing at this level restores the Guid and leaves LibPart unset.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Model.Common;
using Newtonsoft.Json;

namespace ArchiCAD.Base
{
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class AC_Elem_GDL : AC_Elem, IAC_Elem_GDL
    {
        /// <summary>
        /// The protected setter lets derived types assign it, as the door settings setter and the
        /// panel settings constructor do.
        /// </summary>
        [JsonProperty(PropertyName = "LibPart")] public AC_LibPart LibPart { get; protected set; }
        public new Version Version => new Version(1, 0, 0);

        protected AC_Elem_GDL()
        {
        }

        protected AC_Elem_GDL(AC_Elem_GDL other) : base(other)
        {
        }

        protected AC_Elem_GDL(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("GDLBase_Version", Version);
        }
    }
}
