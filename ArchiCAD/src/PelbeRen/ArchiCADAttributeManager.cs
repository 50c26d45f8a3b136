/*
 * Plain data holders for attribute requests: one carries an attribute type, a result list and the
 * callback that receives attributes, one carries an attribute to validate with its callback, and
 * one reports which attribute type and index changed.
 */
using System;
using System.Collections.Generic;
using GrassHopperConnection;


namespace PelbeRen
{
    public class GetAttributesArgs : EventArgs
    {
        public AttributeType Type { get; set; }
        public GetAttributesDelegate Callback { get; set; }
        public List<ElementAttributeManaged> Attributes { get; set; }
    }

    public class ValidateAttributesArgs : EventArgs
    {
        public IElementAttributeManaged Attribute { get; set; }
        public ValidateAttributeDelegate Callback { get; set; }
    }

    public class AttributesChangedEventArgs : EventArgs
    {
        public AttributeType Type { get; private set;  }
        /// <summary>
        /// Index is a short, so it can only report changed attribute indices in the range -32768 to
        /// 32767.
        /// </summary>
        public short Index { get; private set; }
        public AttributesChangedEventArgs(AttributeType type, short ind)
        {
            Type = type;
            Index = ind;
        }
    }
}
