/*
 * Event payload holding the ids of the property groups an event refers to, stored as given.
 */
using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public class PropertyGroupEventArgs : EventArgs
    {
        public IEnumerable<ObjectId> PropertyGroupIds { get; }
        public PropertyGroupEventArgs(IEnumerable<ObjectId> propertyGroupIds) => this.PropertyGroupIds = propertyGroupIds;
    }
}
