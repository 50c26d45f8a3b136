/*
 * Event data holding an attribute and a UserSelection flag, both set once in the constructor and
 * read-only afterwards.
 */
using System;
using ArchiCAD.Model.Attributes;

namespace ArchiCAD.UI
{
    public sealed class SelectionChangedEventArgs<TAttribute> : EventArgs
      where TAttribute : IAttribute
    {
        public TAttribute Attribute { get; }

        public bool UserSelection { get; }

        public SelectionChangedEventArgs(TAttribute attribute, bool userSelection)
        {
            Attribute = attribute;
            UserSelection = userSelection;
        }
    }
}
