/*
 * Defines the object store contract used by Ref: typed lookup by ObjectId, enumeration by type,
 * and add, update, remove and clear operations that return success flags.
 */
using System;
using System.Collections.Generic;

#nullable enable
namespace ArchiCAD.Model.Database;

public interface IDatabase
{
    Guid Id { get; }

    int Count { get; }


    TObject? GetObject<TObject>(ObjectId id) where TObject: IObject;

    IEnumerable<TObject> GetObjects<TObject>() where TObject: IObject;

    bool AddObject(IObject obj);

    bool UpdateObject(IObject obj);

    bool RemoveObject(IObject obj);

    bool RemoveObject(ObjectId objId);

    void Clear();
}
