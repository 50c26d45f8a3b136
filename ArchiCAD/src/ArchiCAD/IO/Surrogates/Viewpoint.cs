/*
 * A surrogate that reads an old viewpoint's Guid and rebuilds it as a Ref<GeneralViewpoint>, and
 * it refuses to save in the old form.
 */
using ArchiCAD.Environment;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Viewpoints;
using System;
using System.Runtime.Serialization;

namespace ArchiCAD.IO.Surrogates
{
    internal class Viewpoint : ISerializationSurrogate
    {
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException("Saving to previous versions is not supported!");
        }
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            try
            {
                var guid = (Guid)info.GetValue("mGuid", typeof(Guid));

                Type type = typeof(Ref<GeneralViewpoint>);
                SerializationInfo newInfo = new SerializationInfo(type, new FormatterConverter());
                newInfo.AddValue("mGuid", guid);

                // Activator finds only public constructors, so Ref<GeneralViewpoint> must expose
                // one taking SerializationInfo and StreamingContext. The caller's context is
                // replaced by a File context, and any failure returns null.
                return Activator.CreateInstance(type, newInfo, new StreamingContext(StreamingContextStates.File));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
