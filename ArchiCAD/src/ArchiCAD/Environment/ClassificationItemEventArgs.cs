using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    /// <summary>
    ///     Provides event data for changed classification items.
    /// </summary>
    public class ClassificationItemEventArgs : EventArgs
    {
        /// <summary>
        /// Ids of the changed classification items.
        /// </summary>
        public IEnumerable<ObjectId> ClassificationItemIds { get; }

        /// <summary>
        /// Internal use only.
        /// </summary>
        public ClassificationItemEventArgs(IEnumerable<ObjectId> classificationItemIds)
        {
            // The sequence is stored as given, so a lazy query is evaluated again on every
            // enumeration.
            ClassificationItemIds = classificationItemIds;
        }
    }
}
