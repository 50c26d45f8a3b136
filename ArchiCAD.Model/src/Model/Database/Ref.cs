/*
 * A serializable handle to a database object that keeps only the object's ObjectId and the
 * database to look it up in, and finds the target again on each access through GetObject. Equality
 * and hashing use the Id alone. Refs that are deserialized or created by implicit conversion are
 * bound to the shared global database.
 */
using System;
using System.Runtime.Serialization;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

#nullable enable
namespace ArchiCAD.Model.Database
{
    [Serializable]
    [JsonObject]
    [JsonConverter(typeof(Ref))]
    public sealed class Ref<TData>: ISerializable, IEquatable<Ref<TData>> where TData: class, IObject
    {
        public ObjectId Id { get; }

        public IDatabase? Database { get; }

        public bool IsAvailable => Get != null;

        /// <summary>
        /// Looked up again on every read, so it shows the current database contents and returns
        /// null when the object is gone or has another type.
        /// </summary>
        public TData? Get => Database.GetObject<TData>(Id);

        public Version Version { get; } = new (1, 0, 0);

        public Ref(ObjectId id, IDatabase? database = default)
        {
            if (id == null)
                throw new ArgumentNullException();

            Id = id;
            Database = database ?? GlobalDatabase.Get;
        }

        /// <summary>
        /// A null data object passes a null id to the main constructor, which then throws
        /// ArgumentNullException.
        /// </summary>
        public Ref(TData data, IDatabase? database = default): this(data?.Id, database) {}

        /// <summary>
        /// Rebuilds only the id from the serialized data; the database falls back to the global
        /// one.
        /// </summary>
        public Ref(SerializationInfo info, StreamingContext context): this(new ObjectId(info, context)) {}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.Id.GetObjectData(info, context);
            info.AddValue("Ref_Version", Version, typeof(System.Version));
        }

        /// <summary>
        /// Two refs with the same Id are equal even when they are bound to different databases.
        /// </summary>
        public bool Equals(Ref<TData>? other) => (ReferenceEquals(this, other) || Id == other?.Id);

        public override bool Equals(object? obj) => (obj is Ref<TData> other) && Equals(other);

        public override int GetHashCode() => Id.GetHashCode();

        public override string? ToString() => Get?.ToString();

        public static bool operator ==(Ref<TData>? obj1, Ref<TData>? obj2) => ReferenceEquals(obj1, obj2) || (obj1?.Equals(obj2) ?? false);

        public static bool operator !=(Ref<TData>? obj1, Ref<TData>? obj2) => !(obj1 == obj2);

        public static implicit operator Ref<TData>(ObjectId id) => new Ref<TData>(id);

        public static implicit operator Ref<TData>(TData data) => new Ref<TData>(data);
    }
}
