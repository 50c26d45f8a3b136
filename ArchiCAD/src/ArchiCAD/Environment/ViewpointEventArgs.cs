/*
 * Event payload holding the ids of the viewpoints an event refers to, stored as given.
 */
using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public class ViewpointEventArgs : EventArgs
    {
        public IEnumerable<ObjectId> ViewpointIds { get; }
        public ViewpointEventArgs(IEnumerable<ObjectId> viewpointIds) => this.ViewpointIds = viewpointIds;
    }
}
