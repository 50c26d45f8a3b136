/*
 * A surrogate that turns an old stored story, known only by its floor index, into a reference to
 * the story with that floor number in the current project. It refuses to save in the old form.
 */
using ArchiCAD.Environment;
using ArchiCAD.Model.Database;
using ArchiCAD.Model.Viewpoints;
using System;
using System.Runtime.Serialization;
using System.Linq;

namespace ArchiCAD.IO.Surrogates
{
    internal class Story : ISerializationSurrogate
    {
        public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException("Saving to previous versions is not supported!");
        }
        public object SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            try
            {
                int floorNr = info.GetInt32("mIndex");
                // The lookup needs Environment.Environment.Project to be available at load time.
                // If no story has that floor number, or any exception is thrown, the result is
                // null.
                var story = Environment.Environment.Project.ViewpointProvider.GetViewpoints<ArchiCAD.Model.Viewpoints.Story>()
                    .FirstOrDefault(s => s.FloorNumber == floorNr);

                return story is null ? null : new Ref<ArchiCAD.Model.Viewpoints.Story>(story.Id, null);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
