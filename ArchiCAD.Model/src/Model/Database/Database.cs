/*
 * Stores objects in memory in a thread-safe dictionary keyed by their ObjectId. It offers typed
 * lookup plus add, update and remove operations that report failure by returning false instead of
 * throwing. Two databases count as equal when their Id values match, whatever they contain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

#nullable enable
namespace ArchiCAD.Model.Database;

public sealed class Database : IDatabase, IEquatable<IDatabase>
{
    private ConcurrentDictionary<ObjectId,IObject> Objects { get; } = new ConcurrentDictionary<ObjectId, IObject>();

    public Guid Id { get; init; } = Guid.Empty;

    public int Count => Objects.Count;

    public TObject? GetObject<TObject>(ObjectId id) where TObject : IObject
    {
        if (id == null)
            return default;
        // A missing key and a stored object of another type both give default, so a caller cannot
        // tell the two cases apart.
        if (Objects.TryGetValue(id, out IObject? obj))
            return (obj is TObject typedObj) ? typedObj : default;
        else
            return default;
    }

    public IEnumerable<TObject> GetObjects<TObject>() where TObject : IObject => Objects.Values.OfType<TObject>();

    /// <summary>
    /// Rejects duplicates: adding a second object whose Id is already stored returns false and
    /// keeps the first one.
    /// </summary>
    public bool AddObject(IObject obj)
    {
        if (obj == null)
            return false;

        if (Objects.ContainsKey(obj.Id!))
            return false;

        return Objects.TryAdd(obj.Id!, obj);
    }

    /// <summary>
    /// Only replaces an entry whose Id is already stored; an unknown Id returns false and nothing
    /// is inserted.
    /// </summary>
    public bool UpdateObject(IObject obj)
    {
        if (obj == null)
            return false;

        if (!Objects.ContainsKey(obj.Id!))
            return false;

        Objects[obj.Id!] = obj;

        return true;
    }

    public bool RemoveObject(IObject obj) => RemoveObject(obj?.Id!);

    public bool RemoveObject(ObjectId objId)
    {
        if (objId == null)
            return false;

        if (!Objects.ContainsKey(objId))
            return false;

        return Objects.TryRemove(objId, out _);
    }

    public void Clear() => Objects.Clear();

    public bool Equals(IDatabase other) => (ReferenceEquals(this, other) || Id == other?.Id);

    public override bool Equals(object? obj) => (obj is IDatabase otherDb) && Equals(otherDb);

    public override int GetHashCode() => Id.GetHashCode();
}
