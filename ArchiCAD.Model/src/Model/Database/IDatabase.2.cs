/*
 * Contract for a store of IObject instances that is identified by a Guid. It offers typed lookup
 * by ObjectId or by type, add, update and remove calls that report success as a bool, and
 * clearing.
 */
using System;
using System.Collections.Generic;

namespace ArchiCAD.Model.Database
{
    public interface IDatabase : IEquatable<IDatabase>
    {
        Guid Id { get; }
        int Count { get; }

        TObject GetObject<TObject>(ObjectId id)
            where TObject : IObject;

        IEnumerable<TObject> GetObjects<TObject>()
            where TObject : IObject;

        bool AddObject(IObject obj);
        bool UpdateObject(IObject obj);
        bool RemoveObject(IObject obj);

        void Clear();
    }
}
