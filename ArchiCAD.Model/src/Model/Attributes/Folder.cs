using System;
using System.Collections.Generic;
using System.Linq;
using ArchiCAD.Json.Converters;
using Newtonsoft.Json;

namespace ArchiCAD.Model.Attributes
{
    /// <summary>
    /// This class defines attribute folder properties.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [Metadata.CommandObject("AttributeFolder", "attributeFolder")]
    [Metadata.Queryable("API.GetAttributeFolders", typeof(Metadata.AttributeFolderQueryDescriptor))]
    [JsonConverter(typeof(Json.Converters.CommandObjectConverter<Folder>))]
    public sealed class Folder:
        Database.IObject,
        IComparable<Folder>,
        IEquatable<Folder>
    {
        /// <summary>
        ///   <para>The unique identifier of the folder inside the project.</para>
        /// </summary>
        [JsonProperty("attributeFolderId", Required = Required.Always)]
        public ObjectId Id { get; init; }

        /// <summary>
        ///   <para>The type of attributes referenced by the folder.</para>
        ///   <para>The builtin attribute <paramref name="type"/>s are: Layer, Line, Material, Fill, Profile, Building Material, Composite, and <see cref="Zoning.Category">Zone Category</see>.</para>
        /// </summary>
        /// <remarks>
        ///   <para>This property can contain add-on specific types as well.</para>
        /// </remarks>
        [JsonProperty("attributeType", Required = Required.Always)]
        [JsonConverter(typeof(Json.Converters.TypeName))]
        public Type Type { get; init; }

        /// <summary>
        ///   <para>One element collection which contains identifiers of attributes belonging to the folder.</para>
        /// </summary>
        [JsonProperty("attributeIds", Required = Required.Always, ItemConverterType = typeof(Json.Converters.AttributeId))]
        public IReadOnlyList<ObjectId> AttributeIds { get; init; } = new List<ObjectId>();

        /// <summary>
        ///   <para>Collection of strings representing the hierarchical parent folder structure of the folder. The last item is the name of the immediate parent.</para>
        /// </summary>
        /// <remarks>
        ///   <para>The root folder has an empty <paramref name="Path"/>.</para>
        ///   <para>One folder cannot contain two child folders with the same <paramref name="Name"/>.</para>
        /// </remarks>
        [JsonProperty("path", Required = Required.Always)]
        public IReadOnlyList<string> Path { get; init; } = new List<string>();

        /// <summary>
        ///   <para>One element collection which contains identifiers of the child attribute folders.</para>
        /// </summary>
        [JsonProperty("attributeFolderIds", Required = Required.Always, ItemConverterType = typeof(AttributeFolderId))]
        public IReadOnlyList<ObjectId> SubfolderIds { get; init; } = new List<ObjectId>();

        /// <summary>
        /// This property returns the part of the folder's <see cref="Path"/> equal to the name of the folder.
        /// </summary>
        public string Name { get { return Path.LastOrDefault(); } }

        /// <summary>
        /// This property can be used to check whether the folder contains nested subfolders or stored attributes.
        /// </summary>
        public bool IsEmpty { get { return SubfolderIds.Count == 0 && AttributeIds.Count == 0; } }

        /// <summary>
        /// Compares two folders alphabetically by their <see cref="Name"/>s.
        /// </summary>
        public int CompareTo(Folder other)
        {
            // Ordinal comparison, so case and culture are not folded; a null Name (root folder
            // with empty Path) sorts before any non-null name. A null other throws.
            return string.Compare(Name, other.Name, StringComparison.Ordinal);
        }

        /// <summary>
        /// Compares two folders by their <see cref="Id"/>s.
        /// </summary>
        public bool Equals(Folder other)
        {
            // A null argument is unequal rather than throwing, so lists and dictionaries may hold
            // or probe with null.
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Equality rests on Id alone, so two fetches of the same folder with different
            // contents compare equal.
            return Id == other.Id;
        }

        /// <summary>
        /// Compares current object with another one by their <see cref="Id"/>s.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Matches only Folder instances, keeping Equals symmetric with the typed overload.
            return obj is Folder folder && Equals(folder);
        }

        /// <summary>
        /// Returns unique object hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Hash follows Id so it stays consistent with Equals; Id must not change after the
            // folder is placed in a hashed collection.
            return Id.GetHashCode();
        }

        /// <summary>
        /// Returns <see cref="Name"/> as string representation.
        /// </summary>
        public override string ToString()
        {
            // Returns null for a folder whose Path is empty.
            return Name;
        }

        /// <summary>
        /// Gets the version number of the object.
        /// </summary>
        public Version Version { get; } = new Version(1, 0, 0);
    }
}
