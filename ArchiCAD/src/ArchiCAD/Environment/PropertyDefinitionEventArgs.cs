/*
 * Event payload holding the ids of the property definitions an event refers to, stored as the
 * given sequence.
 */
using ArchiCAD.Model;
using System;
using System.Collections.Generic;

namespace ArchiCAD.Environment
{
    public class PropertyDefinitionEventArgs : EventArgs
    {
        public IEnumerable<ObjectId> PropertyDefinitionIds { get; }
        public PropertyDefinitionEventArgs(IEnumerable<ObjectId> propertyDefinitionIds) => this.PropertyDefinitionIds = propertyDefinitionIds;
    }
}
