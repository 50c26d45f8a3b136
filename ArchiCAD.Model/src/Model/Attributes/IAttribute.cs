/*
 * A named database object that attributes must also be able to compare and equate.
 */
using System;

namespace ArchiCAD.Model.Attributes
{
    public interface IAttribute : Database.IObject, IComparable<IAttribute>, IEquatable<IAttribute>
    {
        string Name { get; }
    }
}
