using GrassHopperConnection;
using System;
using System.Collections.Generic;

namespace PelbeRen
{
    /// <summary>
    /// Data object which stores information about the attributes
    /// available in ArchiCAD for a given attribute type.
    /// </summary>
    public class AvailableAttributesArgs : EventArgs
    {
        /// <summary>
        /// Available attributes.
        /// </summary>
        public List<ElementAttributeManaged> AvailableAttributes { get; set; }

        /// <summary>
        /// Callback which get this information.
        /// </summary>
        public GetAttributesDelegate Callback { get; set; }

        /// <summary>
        /// Type of Attribute.
        /// </summary>
        public AttributeType Type { get; set; }
    }
}
