/*
 * Items that test equality and order against their own type, and that report whether they have a
 * parent or are a child of another item.
 */
using System;

namespace ArchiCAD.Base
{
    public interface IAC_Hierarchical<T> : IEquatable<T>, IComparable<T>
    {
        bool IsChildOf(T other);

        bool HasParent { get; }
    }
}
