using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    /// <summary>
    ///     Provides event data for changed classification systems.
    /// </summary>
    public class ClassificationSystemEventArgs : EventArgs
    {
        /// <summary>
        /// Classification system ids.
        /// </summary>
        public IEnumerable<ObjectId> ClassificationSystemIds { get; }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public ClassificationSystemEventArgs(IEnumerable<ObjectId> classificationSystemIds)
        {
            // The sequence is stored as given, without being copied or materialised.
            ClassificationSystemIds = classificationSystemIds;
        }
    }
}
