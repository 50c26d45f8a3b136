/*
 * Reports whether an object refers to the item with the given Guid.
 */
using System;

namespace ArchiCAD.PersistentParams
{
    public interface IReferenceable
    {
        bool ContainsReference(Guid id);
    }
}
